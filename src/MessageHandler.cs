using System;
using UnityEngine;

/// <summary>
/// Reads the messages the server sends: one line each, fields separated by '|', the first field is
/// the message name. Flags are 0 or 1; "\n" in a text is a line break. An object is named by its
/// type (0 player, 1 monster, 2 NPC, 3 boss) and id. An item is one field: id,name,color,rare
/// marks,equip slot[,info line...] (color is an AvMain.setTextColor id). An info line is
/// text[;color[;align[;icon]]]: align 0 left, 1 right, 2 centre; icon -1 none, else the
/// AvMain.fra_Money frame (0 coin, 1 gem, 2 battle point) before the text. Left out: 0, 0, -1.
///
/// | message   | fields                                                                            |
/// |-----------|-----------------------------------------------------------------------------------|
/// | char      | id, name, class, level, level %, level mili, hp, maxHp, mp, maxMp, x, y,            |
/// |           | overpower point, overpower max, typePK (the player; shows the game screen)        |
/// | money     | coin, gem, battle points, clan coin, clan gem                                     |
/// | map       | Lang.mapNames id, zone, width, height, type (0 normal, 1 boss, 2 challenge,       |
/// |           | 3 instance); the map's other objects and fish go, and off an instance map the     |
/// |           | instance info                                                                     |
/// | obj       | type, id, name, level, hp, maxHp, x, y, monster category, typePK[, invisible]     |
/// |           | (add or update)                                                                   |
/// | move      | type, id, x, y (others walk there)                                                |
/// | hp        | type, id, hp, maxHp (hp 0 = dead; a dead or unseen focus is dropped)              |
/// | clan      | type, id, short name, rank in clan (an empty name: no clan, and the player's      |
/// |           | clan chat channel and mark go)                                                    |
/// | offer     | type, id, line... (what the object offers when focused; none: nothing)            |
/// | skill     | template id, range, buff (a skill the player has learnt)                          |
/// | template  | class, template id... (the class's skill templates, the first one is its reach)   |
/// | hotkeys   | template id... (one per slot, -1 empty; the count is Hotkey.indexHotKey)          |
/// | captcha   | on                                                                                |
/// | mount     | on (the player flies: the up and down buttons replace the jump)                   |
/// | resist    | monster category, resist icon frame...                                            |
/// | alert     | type, color, text, info                                                           |
/// | notify    | color, text                                                                       |
/// | quest     | text (shown top-right)                                                            |
/// | exp       | text                                                                              |
/// | skillpoint| active, passive                                                                   |
/// | overpower | point, max, active, seconds                                                       |
/// | aura      | aura icon frame...                                                                |
/// | buff      | item icon id... (server buffs)                                                    |
/// | phuban    | type, team 1, team 2, color 1, color 2, points 1, points 2, max points,           |
/// |           | seconds left, seconds of the time bar, lives 1, lives 2, max lives                |
/// | board     | name, rank, points, color, me (5 fields a row, any number of rows)                |
/// | die       | text (the answer to request_infoDie: the text shows in a dialog whose soft keys   |
/// |           | are the respawn choices; a player alive by then ignores it)                       |
/// | chat      | type (1 world, 2 clan, 3 private), color, name, text                              |
/// | say       | type, id, seconds, text (a bubble over the object; seconds 0 auto, -1 stays)      |
/// | sayitem   | type, id, seconds, text, item...                                                  |
/// | jar       | number of jars, 1 to 6 (the jar game at the player's place)                       |
/// | jaritem   | jar, icon type, icon id                                                           |
/// | jarsmash  | jar, all                                                                          |
/// | charinfo  | id, name, level, hp, maxHp, number of equipment items, item... (equipment, then   |
/// |           | fashion)                                                                          |
/// | inven     | item... (the player's bag)                                                        |
/// | shop      | name, open the bag on close, item...                                              |
/// | questinfo | name, type (1 main, 0 sub, 2 daily, 3 achievement), text[, number of reward       |
/// |           | items], item... (the rewards; past the number, the items that may be received)    |
/// | request   | queue (0 requests, 1 sales), type, asker's id, name, text, seconds                |
/// | fish      | x, y, style, transform                                                            |
/// </summary>
public class MessageHandler
{
	static MessageHandler instance;

	public static MessageHandler gI()
	{
		if (instance == null)
		{
			instance = new MessageHandler();
		}
		return instance;
	}

	public void onMessage(string line)
	{
		string[] f = line.Split('|');
		try
		{
			PaintInfoGameScreen info = GameScreen.infoGame;
			Player p = GameScreen.player;
			MainObject obj;
			mVector vec;
			switch (f[0])
			{
				case "char":
					if (p == null)
					{
						p = new Player();
						GameScreen.player = p;
					}
					if (GameScreen.vecplayers.indexOf(p) < 0)
					{
						GameScreen.vecplayers.addElement(p);
					}
					p.id = i(f[1]);
					p.name = f[2];
					p.idClass = (sbyte)i(f[3]);
					p.Lv = i(f[4]);
					p.precent_lv = i(f[5]);
					p.mili_lv = i(f[6]);
					setHp(p, i(f[7]), i(f[8]));
					p.mp = p.mpPaint = i(f[9]);
					p.maxMp = i(f[10]);
					p.x = i(f[11]);
					p.y = i(f[12]);
					p.isJump = false;
					p.overpowerPoint = p.overpowerPaint = i(f[13]);
					p.overpowerMax = i(f[14]);
					p.typePK = (sbyte)i(f[15]);
					p.hpPaint = p.hp;
					if (GameCanvas.currentScreen == null)
					{
						GameCanvas.game.Show(GameCanvas.game);
					}
					break;
				case "money":
					Player.Chestcoin = i(f[1]);
					Player.Chestgem = i(f[2]);
					Player.ChestbattlePoint = i(f[3]);
					Player.Clancoin = i(f[4]);
					Player.Clangem = i(f[5]);
					break;
				case "map":
					LoadMap map = GameCanvas.loadmap;
					map.idMap = i(f[1]);
					map.nameMap = Lang.mapNames[map.idMap];
					map.idZone = i(f[2]);
					map.maxWMap = i(f[3]);
					map.maxHMap = i(f[4]);
					map.typeMap = (sbyte)i(f[5]);
					if (!map.mapPhuBang())
					{
						PaintInfoGameScreen.phuban_Info = null;
						endChannel(info, 4);
					}
					else if (PaintInfoGameScreen.phuban_Info == null)
					{
						PaintInfoGameScreen.phuban_Info = new InfoPhuBan();
					}
					GameScreen.vecplayers.removeAllElements();
					if (p != null)
					{
						GameScreen.vecplayers.addElement(p);
						p.isMove = false;
					}
					GameScreen.vecFish.removeAllElements();
					GameScreen.objFocus = null;
					PaintInfoGameScreen.monPaintHp = null;
					break;
				case "obj":
					obj = findObject(i(f[1]), i(f[2]));
					if (obj == null)
					{
						obj = i(f[1]) == MainObject.PLAYER ? new Player() : new MainObject();
						obj.typeObject = i(f[1]);
						obj.id = i(f[2]);
						GameScreen.vecplayers.addElement(obj);
					}
					obj.name = f[3];
					obj.Lv = i(f[4]);
					setHp(obj, i(f[5]), i(f[6]));
					obj.hpPaint = obj.hp;
					obj.x = i(f[7]);
					obj.y = i(f[8]);
					obj.idCatMonster = i(f[9]);
					obj.isTangHinh = f.Length > 11 && f[11] == "1";
					if (obj is Player)
					{
						((Player)obj).typePK = (sbyte)i(f[10]);
					}
					break;
				case "move":
					obj = findObject(i(f[1]), i(f[2]));
					if (obj == p)
					{
						p.x = i(f[3]);
						p.y = i(f[4]);
						p.isJump = false;
					}
					else
					{
						obj.xTo = i(f[3]);
						obj.yTo = i(f[4]);
						obj.isMove = true;
					}
					break;
				case "hp":
					obj = findObject(i(f[1]), i(f[2]));
					setHp(obj, i(f[3]), i(f[4]));
					if (obj == PaintInfoGameScreen.monPaintHp || (obj == GameScreen.objFocus && (obj.typeObject == MainObject.MONSTER || obj.typeObject == MainObject.BOSS)))
					{
						info.set_HPMon(obj);
					}
					break;
				case "clan":
					obj = findObject(i(f[1]), i(f[2]));
					if (f[3].Length == 0)
					{
						obj.clan = null;
						if (obj == p)
						{
							endChannel(info, 2);
							GameCanvas.tabClan_Chat.ispaint_Noti = false;
						}
					}
					else
					{
						if (obj.clan == null)
						{
							obj.clan = new Clan();
						}
						obj.clan.shortName = f[3];
						obj.clan.levelInClan = i(f[4]);
					}
					break;
				case "offer":
					obj = findObject(i(f[1]), i(f[2]));
					obj.vecGiaoTiep.removeAllElements();
					for (int k = 3; k < f.Length; k++)
					{
						obj.vecGiaoTiep.addElement(text(f[k]));
					}
					break;
				case "skill":
					Skill_Info skill = getSkill(i(f[1]));
					if (skill == null)
					{
						skill = new Skill_Info();
						skill.id = i(f[1]);
						Skill_Info.vec_Active_Skill.addElement(skill);
					}
					skill.range = i(f[2]);
					skill.isBuff = f[3] == "1";
					break;
				case "template":
					int[] ids = new int[f.Length - 2];
					for (int k = 0; k < ids.Length; k++)
					{
						ids[k] = i(f[k + 2]);
					}
					Skill_Info.listSkill_template[i(f[1])] = ids;
					break;
				case "hotkeys":
					Hotkey.indexHotKey = f.Length - 1;
					for (int k = 0; k < Player.hotkeyPlayer.Length; k++)
					{
						Player.hotkeyPlayer[k].skill = (k + 1 < f.Length) ? getSkill(i(f[k + 1])) : null;
					}
					info.set_btnFocus();
					break;
				case "captcha":
					p.isCaptcha = f[1] == "1";
					if (p.isCaptcha)
					{
						PaintInfoGameScreen.maxCaptchaPaint = PaintInfoGameScreen.btn_Captcha.Length;
					}
					break;
				case "mount":
					p.isMount = f[1] == "1";
					break;
				case "resist":
					CatalogyMonster cat = new CatalogyMonster();
					cat.vecResist = points(f, 2);
					MainMonster.addCatalogyMonster(i(f[1]), cat);
					break;
				case "alert":
					info.startServerAlert(text(f[3]), text(f[4]), i(f[2]), i(f[1]));
					break;
				case "notify":
					info.startNotify(text(f[2]), i(f[1]));
					break;
				case "quest":
					info.startInfoQuest(text(f[1]));
					break;
				case "exp":
					info.setExpStr(text(f[1]));
					break;
				case "skillpoint":
					Player.skillPoint_active = i(f[1]);
					Player.skillPoint_passive = i(f[2]);
					break;
				case "overpower":
					p.overpowerPoint = i(f[1]);
					p.overpowerMax = i(f[2]);
					p.isOverPower = f[3] == "1";
					// The bar counts second_overpower in tenths of a second.
					p.second_overpower = i(f[4]) * 10;
					p.time_overpower = GameCanvas.timeNow + i(f[4]) * 1000L;
					break;
				case "aura":
					p.vecEffAura = points(f, 1);
					break;
				case "buff":
					ServerBuff.vecBuff.removeAllElements();
					for (int k = 1; k < f.Length; k++)
					{
						ServerBuff.vecBuff.addElement(i(f[k]));
					}
					break;
				case "phuban":
					InfoPhuBan pb = PaintInfoGameScreen.phuban_Info;
					if (pb == null)
					{
						pb = new InfoPhuBan();
						PaintInfoGameScreen.phuban_Info = pb;
					}
					pb.type_PB = i(f[1]);
					pb.nameTeam1 = f[2];
					pb.nameTeam2 = f[3];
					pb.color_1 = i(f[4]);
					pb.color_2 = i(f[5]);
					pb.pointTeam1 = i(f[6]);
					pb.pointTeam2 = i(f[7]);
					pb.maxPoint = i(f[8]);
					pb.timeStart = GameCanvas.timeNow;
					pb.timeSecond = i(f[9]);
					pb.maxtimeSecond = i(f[10]);
					pb.lifeTeam1 = i(f[11]);
					pb.lifeTeam2 = i(f[12]);
					pb.maxLife = i(f[13]);
					break;
				case "board":
					vec = PaintInfoGameScreen.phuban_Info.vecInfo;
					vec.removeAllElements();
					for (int k = 1; k + 4 < f.Length; k += 5)
					{
						InfoMemList m = new InfoMemList();
						m.name = f[k];
						m.rank = i(f[k + 1]);
						m.chientruong_point = i(f[k + 2]);
						m.color_name = i(f[k + 3]);
						m.isMe = f[k + 4] == "1";
						vec.addElement(m);
					}
					info.setList(4, vec);
					break;
				case "die":
					if (!p.isDie)
					{
						break;
					}
					PaintInfoGameScreen.strDie = text(f[1]);
					MsgDialog dia = new MsgDialog();
					dia.type = 1;
					dia.nameShow = PaintInfoGameScreen.strDie;
					dia.left = PaintInfoGameScreen.cmd_Respawn_VeLang;
					dia.center = PaintInfoGameScreen.cmd_Respawn_Gem;
					dia.right = PaintInfoGameScreen.cmd_Respawn_Time;
					GameCanvas.currentDialog = dia;
					PaintInfoGameScreen.isPaint_hoisinh = true;
					break;
				case "chat":
					vec = i(f[1]) == 2 ? p.clan.vecChat : i(f[1]) == 3 ? Tab_Chat.vecInbox : info.vecChatWorld;
					vec.addElement(new ChatDetail(f[3], text(f[4]), i(f[2])));
					info.setList(i(f[1]), vec);
					((TabScreen)GameCanvas.tabChatScr).newChat(i(f[1]));
					((TabScreen)GameCanvas.tabClanScr).newChat(i(f[1]));
					break;
				case "say":
					obj = findObject(i(f[1]), i(f[2]));
					obj.popupChat = new PopupChat();
					obj.popupChat.setChat(text(f[4]), null, i(f[3]));
					break;
				case "sayitem":
					obj = findObject(i(f[1]), i(f[2]));
					obj.popupChat = new PopupChat();
					obj.popupChat.setChatItem(text(f[4]), items(f, 5, f.Length), i(f[3]));
					break;
				case "jar":
					p.isJarSplitting = true;
					PaintInfoGameScreen.maxCaptchaPaint = i(f[1]);
					PaintInfoGameScreen.luckyJar = new LuckyJar(p.x, p.y, i(f[1]));
					break;
				case "jaritem":
					PaintInfoGameScreen.luckyJar.setItemJar((short)i(f[1]), new Item_Drop(i(f[2]), i(f[3])), p);
					break;
				case "jarsmash":
					PaintInfoGameScreen.luckyJar.setJar_BiDap(i(f[1]), f[2] == "1");
					break;
				case "charinfo":
					obj = findObject(MainObject.PLAYER, i(f[1]));
					if (obj == null)
					{
						obj = new Player();
						obj.id = i(f[1]);
					}
					obj.name = f[2];
					obj.Lv = i(f[3]);
					setHp(obj, i(f[4]), i(f[5]));
					int nEquip = 7 + i(f[6]);
					GameCanvas.currentDialog = new MsgOtherCharInfo(obj, items(f, 7, nEquip), items(f, nEquip, f.Length));
					break;
				case "inven":
					vec = Tab_Inventory.vecInven;
					vec.removeAllElements();
					for (int k = 1; k < f.Length; k++)
					{
						vec.addElement(item(f[k]));
					}
					break;
				case "shop":
					TabScreen.startShop(f[1], items(f, 3, f.Length), f[2] == "1");
					break;
				case "questinfo":
					MainQuest q = new MainQuest(f[1], text(f[3]), i(f[2]));
					// A count after the text (a field without a comma) says how many items are fixed rewards;
					// the items after them may be received. Without it, all are fixed rewards.
					int from = f.Length > 4 && f[4].IndexOf(',') < 0 ? 5 : 4;
					int nFixed = from == 5 ? 5 + i(f[4]) : f.Length;
					q.vecItem = items(f, from, nFixed);
					q.vecMaybeItem = items(f, nFixed, f.Length);
					Tab_Quest.vecQuest.addElement(q);
					break;
				case "request":
					Point r = new Point();
					r.type = (sbyte)i(f[2]);
					r.x = i(f[3]);
					r.name = f[4];
					r.info = text(f[5]);
					r.f = (int)(i(f[6]) / Time.deltaTime);
					(f[1] == "1" ? GameCanvas.requestPopup.vecRequest_sellItem : GameCanvas.requestPopup.vecRequest_mics).addElement(r);
					break;
				case "fish":
					GameScreen.vecFish.addElement(new Fish(i(f[1]), i(f[2]), i(f[3]), i(f[4])));
					break;
				default:
					mSystem.printlnErr("MessageHandler: unknown message " + line);
					break;
			}
			// The dead and those the player cannot see are no target (returnAction).
			if (GameScreen.objFocus != null && GameScreen.objFocus.returnAction())
			{
				GameScreen.objFocus = null;
			}
		}
		catch (Exception e)
		{
			mSystem.printlnErr("MessageHandler: " + line + ": " + e.Message);
		}
	}

	static int i(string s)
	{
		return int.Parse(s);
	}

	static string text(string s)
	{
		return s.Replace("\\n", "\n");
	}

	static MainObject findObject(int type, int id)
	{
		for (int k = 0; k < GameScreen.vecplayers.size(); k++)
		{
			MainObject obj = (MainObject)GameScreen.vecplayers.elementAt(k);
			if (obj.typeObject == type && obj.id == id)
			{
				return obj;
			}
		}
		return null;
	}

	/// <summary>
	/// hp 0 is dead. The player alive again takes down the death dialog and gets the controls back.
	/// </summary>
	static void setHp(MainObject obj, int hp, int maxHp)
	{
		bool wasDie = obj.isDie;
		obj.hp = hp;
		obj.maxHp = maxHp;
		obj.isDie = hp <= 0;
		if (obj == GameScreen.player && wasDie && hp > 0)
		{
			if (PaintInfoGameScreen.isPaint_hoisinh)
			{
				PaintInfoGameScreen.isPaint_hoisinh = false;
				if (GameCanvas.currentDialog != null && GameCanvas.currentDialog.type == 1)
				{
					GameCanvas.end_Dialog("MessageHandler alive");
				}
			}
			PaintInfoGameScreen.setShowInfo(true);
		}
	}

	/// <summary>The chat box's channel typeChat has gone (no clan, no instance): back to the plain chat.</summary>
	static void endChannel(PaintInfoGameScreen info, int typeChat)
	{
		if (info.typeChat == typeChat)
		{
			info.typeChat = 0;
			info.tfChat.setStringNull(Lang.chat);
		}
	}

	static Skill_Info getSkill(int id)
	{
		for (int k = 0; k < Skill_Info.vec_Active_Skill.size(); k++)
		{
			Skill_Info skill = (Skill_Info)Skill_Info.vec_Active_Skill.elementAt(k);
			if (skill.id == id)
			{
				return skill;
			}
		}
		return null;
	}

	static mVector points(string[] f, int from)
	{
		mVector vec = new mVector("MessageHandler points");
		for (int k = from; k < f.Length; k++)
		{
			Point point = new Point();
			point.frame = i(f[k]);
			vec.addElement(point);
		}
		return vec;
	}

	static mVector items(string[] f, int from, int to)
	{
		mVector vec = new mVector("MessageHandler items");
		for (int k = from; k < to; k++)
		{
			vec.addElement(item(f[k]));
		}
		return vec;
	}

	static MainItem item(string s)
	{
		string[] a = s.Split(',');
		MainItem item = new MainItem(i(a[0]), a[1], i(a[2]), i(a[3]), (sbyte)i(a[4]));
		for (int k = 5; k < a.Length; k++)
		{
			string[] b = a[k].Split(';');
			item.addInfo(b[0], b.Length > 1 ? i(b[1]) : 0, b.Length > 2 ? i(b[2]) : 0, b.Length > 3 ? i(b[3]) : -1);
		}
		return item;
	}
}
