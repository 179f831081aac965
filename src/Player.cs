/// <summary>
/// The local player (GameScreen.player).
/// </summary>
public class Player : MainObject
{
	public static int RANK_DIAMOND = 4;

	public static Hotkey[] hotkeyPlayer;

	public static Hotkey[] captchaPlayer;

	public static int skillPoint_active;

	public static int skillPoint_passive;

	// Money; the *Paint twins are the shown values that PaintInfoGameScreen.update_MyMonney eases.
	public static int Chestcoin;

	public static int ChestcoinPaint;

	public static int Chestgem;

	public static int ChestgemPaint;

	public static int ChestbattlePoint;

	public static int ChestbattlePointPaint;

	public static int Clancoin;

	public static int ClancoinPaint;

	public static int Clangem;

	public static int ClangemPaint;

	public sbyte idClass;

	public sbyte typePK = -1;

	public LoadMap mapLoad;

	public int mp;

	public int maxMp;

	public int mpPaint;

	public int precent_lv;

	public int mili_lv;

	public int overpowerPoint;

	public int overpowerMax;

	public int overpowerPaint;

	public bool isOverPower;

	public long time_overpower;

	public int second_overpower;

	public bool inCantFightZone;

	public bool inTeleport;

	public bool isCaptcha;

	public bool isJarSplitting;

	public bool isHoiSinhVeLang;

	public bool isCheat_XuyenTuong;

	public bool istestSkill;

	public mVector vecEffAura = new mVector("vecEffAura");

	// A jump lifts the player off yGround with vy, and gravity brings it back.
	int vy;

	int yGround;

	public bool isJump;

	public Player()
	{
		typeObject = PLAYER;
		mapLoad = GameCanvas.loadmap;
	}

	public override void update()
	{
		mapLoad = GameCanvas.loadmap;
		base.update();
		if (isJump)
		{
			y += vy;
			vy++;
			if (y >= yGround)
			{
				y = yGround;
				vy = 0;
				isJump = false;
			}
		}
		mpPaint = updatePaint(mpPaint, mp);
		overpowerPaint = updatePaint(overpowerPaint, overpowerPoint);
		if (isOverPower && GameCanvas.timeNow - time_overpower > 0)
		{
			isOverPower = false;
		}
	}

	public void update_moveLeft()
	{
		isMove = false;
		x -= speed;
		limitMap();
	}

	public void update_moveRight()
	{
		isMove = false;
		x += speed;
		limitMap();
	}

	/// <summary>
	/// On a mount the player flies up; on foot it jumps.
	/// </summary>
	public void update_moveUp()
	{
		if (isMount)
		{
			isMove = false;
			y -= speed;
			limitMap();
		}
		else if (!isJump)
		{
			isJump = true;
			yGround = y;
			vy = -8;
		}
	}

	public void update_moveDown()
	{
		if (isJump)
		{
			return;
		}
		isMove = false;
		y += speed;
		limitMap();
	}

	void limitMap()
	{
		if (x < 0)
		{
			x = 0;
		}
		else if (x > mapLoad.maxWMap)
		{
			x = mapLoad.maxWMap;
		}
		if (y < 0)
		{
			y = 0;
		}
		else if (y > mapLoad.maxHMap)
		{
			y = mapLoad.maxHMap;
		}
	}

	public void setAutoMove(int x, int y)
	{
		if (isJump)
		{
			return;
		}
		xTo = x < 0 ? 0 : (x > mapLoad.maxWMap ? mapLoad.maxWMap : x);
		yTo = y < 0 ? 0 : (y > mapLoad.maxHMap ? mapLoad.maxHMap : y);
		isMove = true;
	}

	/// <summary>
	/// The player can take no orders while dead or changing map.
	/// </summary>
	public bool isCC()
	{
		return isDie || inTeleport;
	}

	/// <summary>
	/// Another player is a fight target when both carry different PK flags.
	/// </summary>
	public bool setFightPk(MainObject obj)
	{
		if (obj == this || !(obj is Player))
		{
			return false;
		}
		Player p = (Player)obj;
		return typePK != -1 && p.typePK != -1 && p.typePK != typePK;
	}

	/// <summary>
	/// Tap priority: monsters and bosses first, then NPCs, then players. Self, items and the dead
	/// are never picked (0).
	/// </summary>
	public static int setTypeFocus(MainObject obj)
	{
		if (obj == null || obj == GameScreen.player || obj.checkIsItem() || obj.isDie)
		{
			return 0;
		}
		if (obj.typeObject == BOSS)
		{
			return 4;
		}
		if (obj.typeObject == MONSTER)
		{
			return 3;
		}
		if (obj.typeObject == NPC)
		{
			return 2;
		}
		return 1;
	}

	/// <summary>
	/// The range of the class's first skill: the reach of a tap, the focus and the focus button.
	/// </summary>
	public Skill_Info getSkillFirst()
	{
		return Skill_Info.getSkill_idTem(Skill_Info.listSkill_template[idClass][0], 3, Skill_Info.vec_Active_Skill);
	}

	/// <summary>Whether obj can take the focus: a tap target in reach.</summary>
	bool canFocus(MainObject obj, int range)
	{
		return setTypeFocus(obj) > 0 && !obj.returnAction() && CRes.abs(obj.x - x) < range && CRes.abs(obj.y - y) < range;
	}

	/// <summary>
	/// Focuses the nearest object in reach: with focus false only what can be attacked (monsters,
	/// bosses, PK targets), with true also NPCs and other players.
	/// </summary>
	public void setFocus(bool focus)
	{
		int range = getSkillFirst().getSkill_range();
		MainObject best = null;
		int dMin = 0;
		for (int i = 0; i < GameScreen.vecplayers.size(); i++)
		{
			MainObject obj = (MainObject)GameScreen.vecplayers.elementAt(i);
			if (!canFocus(obj, range))
			{
				continue;
			}
			if (!focus && obj.typeObject != MONSTER && obj.typeObject != BOSS && !setFightPk(obj))
			{
				continue;
			}
			int d = CRes.abs(obj.x - x) + CRes.abs(obj.y - y);
			if (best == null || d < dMin)
			{
				best = obj;
				dMin = d;
			}
		}
		if (best != null)
		{
			GameScreen.setObjFocus(best);
		}
	}

	/// <summary>
	/// Moves the focus to the next object in reach, in map order, wrapping round.
	/// </summary>
	public void nextFocus()
	{
		int range = getSkillFirst().getSkill_range();
		int n = GameScreen.vecplayers.size();
		int start = -1;
		for (int i = 0; i < n; i++)
		{
			if (GameScreen.vecplayers.elementAt(i) == GameScreen.objFocus)
			{
				start = i;
			}
		}
		for (int i = 1; i <= n; i++)
		{
			MainObject obj = (MainObject)GameScreen.vecplayers.elementAt((start + i + n) % n);
			if (obj != GameScreen.objFocus && canFocus(obj, range))
			{
				GameScreen.setObjFocus(obj);
				return;
			}
		}
	}

	/// <summary>
	/// Uses the skill on hotkey index on the focus and tells the server. 10 is the focus button:
	/// the class's first skill. A buff needs no target; an empty hotkey does nothing, and so does
	/// an attack in the instance's no-fight zone (inCantFightZone).
	/// </summary>
	public void setActionHotKey(int index)
	{
		Skill_Info skill = null;
		if (index == 10)
		{
			skill = getSkillFirst();
		}
		else if (hotkeyPlayer != null && index >= 0 && index < hotkeyPlayer.Length && hotkeyPlayer[index] != null)
		{
			skill = hotkeyPlayer[index].skill;
		}
		// Only a learnt skill is used: getSkillFirst makes one up, for its range, when there is none.
		if (skill == null || Skill_Info.vec_Active_Skill.indexOf(skill) < 0)
		{
			return;
		}
		MainObject target = null;
		if (!skill.isBuff)
		{
			if (inCantFightZone)
			{
				return;
			}
			target = GameScreen.objFocus;
			if (target == null)
			{
				return;
			}
		}
		GlobalService.gI().useSkill(skill.id, target == null ? -1 : target.id);
	}

	/// <summary>
	/// Sends captcha slot index, or while the jar game runs, the jar to smash: one of the
	/// maxCaptchaPaint buttons.
	/// </summary>
	public void setActionCaptcha(int index)
	{
		if (index >= PaintInfoGameScreen.maxCaptchaPaint)
		{
			return;
		}
		if (isJarSplitting)
		{
			GlobalService.gI().jar(index);
		}
		else if (isCaptcha)
		{
			GlobalService.gI().captcha(index);
		}
	}

	/// <summary>
	/// A mounted player flies, so the up and down buttons replace the jump and the first skill
	/// (PaintInfoGameScreen.updateTabSkill then shows their page); on foot they are hidden.
	/// </summary>
	public void setPointerTabSkill()
	{
		PaintInfoGameScreen.isPaintUpBtn = isMount;
		PaintInfoGameScreen.isPaintDownBtn = isMount;
	}

	/// <summary>
	/// mili_lv is the level progress after the point of precent_lv, as the digits the server sends.
	/// </summary>
	public string getStringMili(int mili)
	{
		if (mili == 0)
		{
			return string.Empty;
		}
		return "." + CRes.abs(mili);
	}
}
