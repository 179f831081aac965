/// <summary>
/// Draws a group of fish sprites shifted by a scaled camera offset, and moves the group a little on
/// every call to paint, wrapping it around the map edges. The constructor sets the group's style,
/// random horizontal and vertical speeds, and an orientation code from 0 to 3. That code comes from
/// the requested facing and the sign of the vertical speed. The constructor then loads the big and
/// small fish images. paint uses style to choose the formation, and uses the orientation code both
/// to choose which directions the layout extends and as the drawRegion transform. It records the
/// formation's signed height in hFish and then steps the position, so the group advances once per
/// paint call.
/// </summary>
public class Fish
{
    /// <summary>
    /// posX and posY become the formation's anchor in map coordinates. style should be SmallFish,
    /// BigFish or CrowdFish: for any other value paint draws nothing but still moves the anchor.
    /// The transform argument is only compared with Right, so any other value, Left included, takes
    /// the second branch below.
    /// </summary>
    public Fish(int posX, int posY, int style, int transform)
    {
        this.posX = posX;
        this.posY = posY;
        this.style = style;
        // These are right-shift amounts for the camera terms in paint. The x offset becomes xCam
        // >> 4 (one sixteenth of xCam) and the y offset becomes yCam >> 1 (one half of yCam). A
        // value of 0 or below turns that term off.
        this.deltaX = 4;
        this.deltaY = 1;
        // This is the horizontal step per painted frame. The orientation code decides in paint
        // whether it is added to posX or subtracted from it.
        this.speedX = CRes.random(1, 4);
        // This is the vertical step per frame, and it is signed: an even CRes.random(10) result
        // makes it negative, an odd one positive. Its sign also picks the orientation code below.
        this.speedY = CRes.random(1, 4) * ((CRes.random(10) % 2 == 0) ? -1 : 1);
        // Orientation table: Right with speedY <= 0 gives 0, Right with speedY > 0 gives 3, any
        // other facing with speedY <= 0 gives 2, and with speedY > 0 gives 1. Codes 0 and 2
        // therefore go with posY not increasing, and codes 1 and 3 with posY increasing. In paint,
        // codes 0 and 1 move left and codes 2 and 3 move right. Example: Right with speedY = -2
        // gives 0, so the group moves toward smaller x and smaller y.
        if (transform == Fish.Right)
        {
            if (this.speedY <= 0)
            {
                this.transform = 0;
            }
            else
            {
                this.transform = 3;
            }
        }
        else if (this.speedY <= 0)
        {
            // This branch is reached for Left or any other value that is not Right.
            this.transform = 2;
        }
        else
        {
            this.transform = 1;
        }
        // Every style gets both images, since CrowdFish draws from both and the null check in
        // paint accepts either one.
        this.imgBig_Fish = mImage.createImage("/interface/fish_big.png");
        this.imgSmall_Fish = mImage.createImage("/interface/fish_small.png");
    }

    /// <summary>
    /// Draws the formation for the current style and orientation code at the anchor plus the camera
    /// terms, then steps and wraps the anchor. Because movement lives here, calling paint twice in
    /// one frame moves the group twice as far. The x camera term is added and the y term
    /// subtracted, so a growing yCam draws the fish at smaller y.
    /// </summary>
    public void paint(mGraphics g)
    {
        // Drawing and movement both happen only while at least one of the two images is set. The
        // constructor loads both.
        if ((this.imgBig_Fish != null) || (this.imgSmall_Fish != null))
        {
            // The camera position is read fresh on each call and feeds the offset terms of every
            // drawRegion call below.
            int xCam = MainScreen.cameraMain.xCam;
            int yCam = MainScreen.cameraMain.yCam;
            // yCam is capped at the canvas height before halving, so the vertical term never
            // exceeds MotherCanvas.h >> 1. Example: with h = 320 and yCam = 500, yCam becomes 320
            // and the lead fish is drawn at posY - 160.
            if (yCam > MotherCanvas.h)
            {
                yCam = MotherCanvas.h;
            }
            // A style outside the three constants matches no case. Nothing is drawn, hFish keeps
            // its previous value, and the movement after the switch still runs.
            switch (style)
            {
                // Five small sprites in a staggered cluster. Code 0 extends it toward larger x and
                // larger y, code 1 toward larger x and smaller y, code 2 toward smaller x and
                // larger y, and code 3 toward smaller x and smaller y. The code is also passed as
                // the drawRegion transform argument.
                case Fish.SmallFish:
                        {
                            switch (transform)
                            {
                                case 0:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        // The lead sprite sits at the anchor. Example with posX =
                                        // 100, posY = 200, xCam = 320 and yCam = 40: it lands at x
                                        // = 100 + 20 = 120 and y = 200 - 20 = 180. A negative xCam
                                        // shifts arithmetically, so -20 >> 4 gives -2. Every
                                        // following sprite adds its own fixed offset to these same
                                        // two camera terms.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The second sprite sits half a width to the right and one
                                        // height plus 2 lower. The later sprites step farther
                                        // right and lower, down to hSmall * 2 + 6.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall / 2 + wSmall + 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 2 + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 2 + 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 2 + 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // hFish records the y offset of the lowest sprite from the
                                        // anchor. With hSmall = 10 that is 26.
                                        this.hFish = hSmall * 2 + 6;
                                        break;
                                    }
                                case 1:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        // These are the same x offsets as code 0, but every y
                                        // offset is negated, so the cluster stacks toward smaller
                                        // y.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall / 2 + wSmall + 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 2 - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 2 + 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 2 - 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is negative because this layout stacks toward
                                        // smaller y: with hSmall = 10 it is -26.
                                        this.hFish = -hSmall * 2 - 6;
                                        break;
                                    }
                                case 2:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        // The x offsets are subtracted, so the cluster extends to
                                        // the left of the anchor while still stacking toward
                                        // larger y.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall / 2 - wSmall - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 2 + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 2 - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 2 + 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is positive, as for code 0, since every y
                                        // offset here is added.
                                        this.hFish = hSmall * 2 + 6;
                                        break;
                                    }
                                case 3:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        // Both the x and y offsets are subtracted, so the cluster
                                        // extends left and toward smaller y.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall / 2 - wSmall - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 2 - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 2 - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 2 - 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is negative to match the upward stacking, as
                                        // for code 1.
                                        this.hFish = -hSmall * 2 - 6;
                                        break;
                                    }
                            }
                            break;
                        }
                // Four big sprites: three in a row, plus one set a full height plus 3 off the row,
                // at a half width past the second sprite.
                case Fish.BigFish:
                        {
                            switch (transform)
                            {
                                case 0:
                                    {
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // This is the first row sprite. The second sits wBig + 10
                                        // to the right of it, and the third a further wBig + 2,
                                        // dropped by 3.
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wBig + 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wBig + 10 + wBig + 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wBig + 10 + wBig / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hBig + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // Example: hBig = 20 gives hFish = 23, the y offset of the
                                        // fourth sprite.
                                        this.hFish = hBig + 3;
                                        break;
                                    }
                                case 1:
                                    {
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // These are the same x offsets as code 0 with the y
                                        // offsets negated, so the third sprite is raised by 3 and
                                        // the fourth sits at smaller y than the row.
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wBig + 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wBig + 10 + wBig + 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wBig + 10 + wBig / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hBig - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is negative to match the layout: with hBig =
                                        // 20 it is -23.
                                        this.hFish = -hBig - 3;
                                        break;
                                    }
                                case 2:
                                    {
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // The row extends leftward from the anchor. The third
                                        // sprite is still dropped by 3 and the fourth still goes
                                        // to larger y, as in code 0.
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wBig - 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wBig - 10 - wBig - 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wBig - 10 - wBig / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hBig + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        this.hFish = hBig + 3;
                                        break;
                                    }
                                case 3:
                                    {
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // The placement is the same as code 2, including the
                                        // positive y offsets, so hFish is hBig + 3 here as well.
                                        // Only the transform argument differs.
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wBig - 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wBig - 10 - wBig - 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wBig - 10 - wBig / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hBig + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        this.hFish = hBig + 3;
                                        break;
                                    }
                            }
                            break;
                        }
                // Fifteen sprites, ten small and five big, spread away from the anchor in both x
                // and y. This style reads the size of both images, so both must be loaded.
                case Fish.CrowdFish:
                        {
                            switch (transform)
                            {
                                case 0:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // The y offsets in this layout grow from 0 up to 5 *
                                        // hSmall + 3 * hBig + 19, and that final offset is what
                                        // hFish records.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wSmall + 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall + wBig + 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wSmall * 2 + wBig + 10 + 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall + 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall + wBig + 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wSmall * 2 + wBig + 15 + 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 2 + wBig + 20 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 2 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 2 + wBig + 15 - wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 3 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 3 + wBig + 20 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 4 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 2 + wBig * 2 + 20 + 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 4 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wSmall * 2 + wBig + 20 + wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig + 10 + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 2 + wBig * 2 + wSmall / 2 + 25 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig + 10 + 3 + hBig / 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 0, this.posX + wSmall * 3 + wBig * 2 + wSmall / 2 + 25 + 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig * 2 + 10 + 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 0, this.posX + wSmall * 3 + wBig * 3 + wSmall / 2 + 25 + 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig * 3 + 10 + 9 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // Example: hSmall = 10 and hBig = 20 give 50 + 60 + 19 =
                                        // 129.
                                        this.hFish = hSmall * 5 + hBig * 3 + 10 + 9;
                                        break;
                                    }
                                case 1:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // These are the same x offsets as code 0 with every y
                                        // offset negated, so the crowd spreads toward smaller y.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wSmall + 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall + wBig + 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wSmall * 2 + wBig + 10 + 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall + 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall + wBig + 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wSmall * 2 + wBig + 15 + 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 2 + wBig + 20 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 2 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 2 + wBig + 15 - wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 3 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 3 + wBig + 20 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 4 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 2 + wBig * 2 + 20 + 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 4 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wSmall * 2 + wBig + 20 + wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig - 10 - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 2 + wBig * 2 + wSmall / 2 + 25 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig - 10 - 3 - hBig / 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 1, this.posX + wSmall * 3 + wBig * 2 + wSmall / 2 + 25 + 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig * 2 - 10 - 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 1, this.posX + wSmall * 3 + wBig * 3 + wSmall / 2 + 25 + 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig * 3 - 10 - 9 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is negative for the upward spread: -129 for
                                        // the example sizes above.
                                        this.hFish = -hSmall * 5 - hBig * 3 - 10 - 9;
                                        break;
                                    }
                                case 2:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // The x offsets are subtracted, so the crowd extends
                                        // leftward. The y offsets match code 0, so hFish stays
                                        // positive.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wSmall - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall - wBig - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wSmall * 2 - wBig - 10 - 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + 5 - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall - 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall - wBig - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wSmall * 2 - wBig - 15 - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 2 - wBig - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 2 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 2 - wBig - 15 + wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 3 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 3 - wBig - 20 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 4 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 2 - wBig * 2 - 20 - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 4 + hBig + 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wSmall * 2 - wBig - 20 - wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig + 10 + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 2 - wBig * 2 - wSmall / 2 - 25 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig + 10 + 3 + hBig / 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 2, this.posX - wSmall * 3 - wBig * 2 - wSmall / 2 - 25 - 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig * 2 + 10 + 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 2, this.posX - wSmall * 3 - wBig * 3 - wSmall / 2 - 25 - 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY + hSmall * 5 + hBig * 3 + 10 + 9 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is the same as code 0: 129 for hSmall = 10 and
                                        // hBig = 20.
                                        this.hFish = hSmall * 5 + hBig * 3 + 10 + 9;
                                        break;
                                    }
                                case 3:
                                    {
                                        int wSmall = imgSmall_Fish.getWidth();
                                        int hSmall = imgSmall_Fish.getHeight();
                                        int wBig = imgBig_Fish.getWidth();
                                        int hBig = imgBig_Fish.getHeight();
                                        // The crowd extends leftward and toward smaller y, using
                                        // the same y offsets as code 1.
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wSmall - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall - wBig - 5 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wSmall * 2 - wBig - 10 - 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - 5 + 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall - 10 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall - wBig - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wSmall * 2 - wBig - 15 - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 2 - wBig - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 2 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 2 - wBig - 15 + wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 3 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 3 - wBig - 20 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 4 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 2 - wBig * 2 - 20 - 15 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 4 - hBig - 10 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wSmall * 2 - wBig - 20 - wSmall / 2 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig - 10 - 3 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 2 - wBig * 2 - wSmall / 2 - 25 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig - 10 - 3 - hBig / 2 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgBig_Fish, 0, 0, wBig, hBig, 3, this.posX - wSmall * 3 - wBig * 2 - wSmall / 2 - 25 - 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig * 2 - 10 - 6 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        g.drawRegion(imgSmall_Fish, 0, 0, wSmall, hSmall, 3, this.posX - wSmall * 3 - wBig * 3 - wSmall / 2 - 25 - 3 + ((deltaX > 0) ? (xCam >> deltaX) : 0), this.posY - hSmall * 5 - hBig * 3 - 10 - 9 - ((deltaY > 0) ? (yCam >> deltaY) : 0), 0);
                                        // The value is negative, matching code 1: -129 for the
                                        // example sizes.
                                        this.hFish = -hSmall * 5 - hBig * 3 - 10 - 9;
                                        break;
                                    }
                            }
                            break;
                        }
            }
            // Codes 0 and 1 subtract speedX from posX and codes 2 and 3 add it. Example: code 2
            // with speedX = 3 moves posX from 100 to 103.
            if (this.transform == 0 || this.transform == 1)
            {
                this.posX -= this.speedX;
            }
            else
            {
                this.posX += this.speedX;
            }
            // posY is wrapped before this frame's vertical step, so after the step it can sit just
            // past either bound until the next paint. The upper bound is the map height plus one
            // canvas height, and reaching either bound exactly also wraps. Example: posY = -2
            // becomes maxHMap + h, and then speedY is added.
            if (this.posY <= 0)
            {
                this.posY = GameCanvas.loadmap.maxHMap + MotherCanvas.h;
            }
            else if (this.posY >= GameCanvas.loadmap.maxHMap + MotherCanvas.h)
            {
                this.posY = 0;
            }
            // posX is checked after its step, so a group that crosses 0 reappears at maxWMap in
            // the same call. Example: with maxWMap = 1000, posX = 3, speedX = 4 and code 0, posX
            // becomes -1 and then 1000.
            if (this.posX <= 0)
            {
                this.posX = GameCanvas.loadmap.maxWMap;
            }
            else if (this.posX >= GameCanvas.loadmap.maxWMap)
            {
                this.posX = 0;
            }
            // This is the vertical step after the wrap check. The new value is only tested on the
            // next paint.
            this.posY += this.speedY;
        }
    }

    private void BubblesFish()
    {
    }
    /// <summary>
    /// The formation's anchor in map coordinates, before the camera terms are applied. Both
    /// coordinates are stepped and wrapped at the end of each paint.
    /// </summary>
    private int posX;
    private int posY;
    /// <summary>
    /// The constructor sets these shift amounts to 4 and 1. A non-positive value drops that camera
    /// term from every drawRegion position.
    /// </summary>
    private int deltaX;
    private int deltaY;
    /// <summary>
    /// Holds one of the style constants below, and is read only by paint's outer switch.
    /// </summary>
    private int style;
    /// <summary>
    /// The orientation code from 0 to 3 chosen in the constructor. paint uses it to choose the
    /// layout direction and the horizontal direction, and passes it as the drawRegion transform
    /// argument.
    /// </summary>
    private int transform;
    /// <summary>
    /// These are the values accepted for style. Each one selects a different formation in paint.
    /// </summary>
    public const sbyte SmallFish = 0;
    public const sbyte BigFish = 1;
    public const sbyte CrowdFish = 2;
    /// <summary>
    /// Facing values for the constructor's transform parameter. Only Right is tested there, and
    /// everything else is handled like Left.
    /// </summary>
    public const sbyte Left = 1;
    public const sbyte Right = 0;
    /// <summary>
    /// The horizontal step applied on each paint, with its direction taken from the orientation
    /// code.
    /// </summary>
    private int speedX;
    /// <summary>
    /// The signed vertical step added to posY on each paint. Its sign also chose the orientation
    /// code.
    /// </summary>
    private int speedY;
    /// <summary>
    /// The signed y offset of the farthest sprite from the anchor. It is rewritten by each paint
    /// whose style and code match a case.
    /// </summary>
    private int hFish;
    /// <summary>
    /// Loaded in the constructor. BigFish and CrowdFish draw from it.
    /// </summary>
    private mImage imgBig_Fish;
    /// <summary>
    /// Loaded in the constructor. SmallFish and CrowdFish draw from it.
    /// </summary>
    private mImage imgSmall_Fish;
    private mImage imgBubbles;
    public bool destroy;
}
