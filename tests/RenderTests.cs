using UnityEngine;
using Xunit;

// Drawing through mGraphics and the engine stand-in, checked on the lines the frame records
// (absolute screen coordinates; formats in stubs/UnityEngine/GUI.cs). Art comes from res/.
public class RenderTests
{
	static mGraphics begin()
	{
		Screen.width = 480;
		Screen.height = 320;
		EngineFrame.begin();
		return new mGraphics();
	}

	[Fact]
	public void ClipStaysOnScreenWhileTranslatingAndResetTransUndoesBoth()
	{
		mGraphics g = begin();
		g.setColor(0x1F2A3B);
		g.translate(5, 7);
		g.setClip(10, 10, 20, 20);
		g.translate(0, -30);
		g.fillRect(0, 20, 100, 100);
		GameCanvas.resetTrans(g);
		g.fillRect(0, 0, 100, 100);
		Assert.Equal(new string[] { "fill 15 17 20 20 color 1f2a3b", "fill 0 0 100 100 color 1f2a3b" }, EngineFrame.lines.ToArray());
	}

	[Fact]
	public void DrawRegionMirrorAndRotationWithCentreAnchorLandWhereJ2mePutsThem()
	{
		mGraphics g = begin();
		mImage img = mImage.createImage("/interface/hp_bar_1.png");
		// MIRROR (2): the 40x5 region centred on (100, 50).
		g.drawRegion(img, 0, 5, 40, 5, 2, 100, 50, mGraphics.HCENTER | mGraphics.VCENTER);
		// ROT90 (5): the region turns a quarter, so it lands 5 wide and 40 tall, still centred.
		g.drawRegion(img, 0, 5, 40, 5, 5, 100f, 50f, mGraphics.HCENTER | mGraphics.VCENTER);
		// MIRROR_ROT180 (1) is a vertical flip; bottom-right anchored, half of it clipped away.
		g.setClip(0, 0, 200, 47);
		g.drawRegion(img, 0, 0, 40, 10, 1, 100, 50, mGraphics.RIGHT | mGraphics.BOTTOM);
		Assert.Equal(new string[] {
			"image interface/hp_bar_1 src 0 5 40 5 dst 80 48 40 5 flip x rot 0 color ffffff",
			"image interface/hp_bar_1 src 0 5 40 5 dst 98 30 5 40 flip none rot 90 color ffffff",
			"image interface/hp_bar_1 src 0 3 40 7 dst 60 40 40 7 flip x rot 180 color ffffff"
		}, EngineFrame.lines.ToArray());
	}

	[Fact]
	public void FrameImageCountsFramesAndDrawsTheOneAsked()
	{
		mGraphics g = begin();
		// LuckyJar's jar sheet: 21x11 frames, 0 = intact jar, 1 = broken, drawn bottom-centre (33).
		FrameImage jar = new FrameImage(mImage.createImage("/interface/dapnieu_2.png"), 21, 11);
		Assert.Equal(2, jar.nFrame);
		jar.drawFrame(1, 50, 60, 0, 33, g);
		jar.drawFrame(0, 50, 60, 2, g);
		Assert.Equal(new string[] {
			"image interface/dapnieu_2 src 0 11 21 11 dst 40 49 21 11 flip none rot 0 color ffffff",
			"image interface/dapnieu_2 src 0 0 21 11 dst 50 60 21 11 flip x rot 0 color ffffff"
		}, EngineFrame.lines.ToArray());
	}

	[Fact]
	public void SplitFontArrayWrapsWordsAtTheWidth()
	{
		mFont f = mFont.tahoma_7b_white;
		string text = "Nhan vat cua ban da dat cap do moi va nhan duoc phan thuong";
		int width = f.getWidth("Nhan vat cua ban");
		string[] lines = f.splitFontArray(text, width);
		Assert.Equal("Nhan vat cua ban", lines[0]);
		Assert.True(lines.Length > 2);
		for (int i = 0; i < lines.Length; i++)
		{
			Assert.True(f.getWidth(lines[i]) <= width, lines[i]);
			if (i + 1 < lines.Length)
			{
				Assert.True(f.getWidth(lines[i] + " " + lines[i + 1].Split(' ')[0]) > width);
			}
		}
		Assert.Equal(text, string.Join(" ", lines));
	}
}
