/// <summary>
/// Holds the program's Vietnamese interface text in public static fields: single strings for
/// labels, prompts and notices, and arrays for text that is picked by position. The fields start
/// out null, as static reference fields do in C#, and loadLang fills them with literal values, so
/// it has to run before any of them is read. loadLang takes no input and makes no decisions; it
/// only assigns. Calling it again builds fresh arrays, so a reference taken earlier still points at
/// the old array.
/// </summary>
public class Lang
{
/// <summary>
/// Plain text fields, each set to one literal in loadLang. Some pairs hold the same or nearly the
/// same text under different names: traQuest and traquest are both "Trả", Tab_Thongtin and thongTin
/// are both "Thông tin", and NumItem and numitem differ only in capital letters. A change to one
/// field's text does not carry over to its twin.
/// </summary>
public static string close,price,chat,chatWorld,huyKetban, addFriend,del,yourname,username,password,re_password,login,menu,select,unselect,done,choimoi,yes,no,choi_tiep,daco_TK,doi_TK_khac,ok,server,quen_pass,cau_hinh_thap,setMusic,about,exit,enable,disable,username_Null,pass_Null,hoithoat,nameMax7char,cancel,back,go,day,Day,hour,minute,
	choose,use,useItem,remove,cmdBuy,cmdSell,cmdAddSkillPoint,cmdHotKey,cmdThao,cmdFashion,disconnect,again,damage,manalost,range,rangedame,target,rangeLan,delay,typeSkill,skillnew,NumItem,
	xu,gem,Lv,rank,bound,point,Nv,main,sub,achievement,daily,canReceive,loop,pleaseWaiting,nhan,nhanBoSung,noti_Nhanlai,noti_Nhanlai2,traQuest,next,previous,logout,getdatafail,doingLogin,
	show,complete,huy,quest,miss,change_pk,remove_pk,not_exist,item,sell,numitem,buy,pvp,deny,xong,register,chuanhap_username,chuanhapmk,mkchuadung,sdtkhople,emailkhople,checkAcc_ao,
	messDead,messDead_obj,in_,nextLv,nhanquest,traquest,velang,hoisinh,hoisinhgem,hoisinhtime,connectfail,HpFull,MpFull,autoUse,on,off,captchaChat,captchaChat_fire,captchaChat_end,
	addHotKey,cancelHotKey,Tab_hanhtrang,Tab_kho,Tab_hanhtrangClan,Tab_trangbi,Tab_Thongtin,Tab_kynang,Tab_noitai,Tab_chatWorld,Tab_thanhvienClan,Tab_chatClan,Tab_HistoryClan,clanRequest,clanXinVao,ongbut,strBlackInfo,
	checkVersion, forgetPass, waiting, start, downloading,clan,overpower
	,itemQuest,sellAll,notified_buy_hair, notified_buy_cloak,thongTin,Cost, enchant_point,
	auto, sound, setting, tuychinh, enchant
	, errEnchantStone
	, chatSell, chatsell_getmoney, chatsell_remove, chatsell_endSell, money_clan, money_personal, chatSell_Err_1, chatSell_Err_2, chatSell_Err_3, cuahang, chatsell_inputPrice, chatsell_rangePrice, loirao, chatsell_AutoChat
	, clan_toctruong, clan_tocpho, clan_truonglao, clan_chiensi, chatclan
	, ngaytruoc, hon1tuan, phuttruoc, gio
	, change, donate, slogan, sloganChange, donateCoinText, errDonateCoin, errDonateGem
	, owner, system, onlynum
	, area
	, notified_remove_itemLocked
	, kygui
	, phongchuc, nhuong, giangchuc, duoi, nhuongNoti, duoiNoti
	, at,reward,noti_reg,noti_reg_ao
	,notified_use_unlock_item
	,notified_quest_cancel
	, catvao, layra, bovao
	, discounted
	, game
	,notiPVP
	,chimAnKheChat
	,kiemduyet_ten,kiemduyet_namsinh,kiemduyet_diachi,kiemduyet_cmnd,kiemduyet_ngaycap,kiemduyet_noicap,kiemduyet_dienthoai,Kiemduyet_notiReg
	,dinhanh
	,friend, inbox
	, open
	,quadangnhap
	,level_up
	,them
	,split
	,unMount,with
	, success_rate
	, have, donthave
	, pcSizeNoti
	,win
	,notiGemGiaoTiep
	,strDiaLogCollect_1
	,withPrice
	,notiInappFalse
	,notified_buy
	,outofNum
	,mounted,InventoryFull
	,dakham,rakhoi
	,dayExpired
	;




/// <summary>
/// Lists whose meaning depends on position, so reordering, inserting or removing an entry shifts
/// the text every later index returns. The Length of each array is exactly the number of literals
/// written in loadLang.
/// </summary>
public static string[] NPC_Name,mapNames,mTypeSkill,mTypeDamage
, mClass
, mQuickMenu, createchar_selectChar,createchar_selectChar_rChat, createchar_strNPC
	, createChar_ongbutchat, createChar_minuongchat, createChar_vuahungchat, createChar_sontinhchat, createChar_thuytinhchat
	, strOption, chatSell_Err_4, chatAnXin, affStr, ErrXaPhu, boatSea_chat, boatSea_chatSpeed, mInfoTab;

/// <summary>
/// Arrays of arrays, read with two indexes: the outer index picks a group and the inner index picks
/// a line or field within it. Inner arrays can have different lengths, so check the bound of each
/// row separately.
/// </summary>
public static string[][] loginChat, mCutSceneStr, google_listGems
	;
    /// <summary>
    /// Assigns every value below in source order with no branching. Statement order does not matter
    /// here because no assignment reads another field.
    /// </summary>
    public static void loadLang()    
    {
		nhanBoSung = "Nhận lại";
		noti_Nhanlai2 ="lần.";
		// Ends without a count, and noti_Nhanlai2 is only a short closing fragment. Neither has a
		// leading or trailing space, so any text placed between them has to bring its own spacing.
		// The "\n" inside breaks the notice over two lines.
		noti_Nhanlai = "Bạn có muốn nhận quà bù không? Bạn sẽ tốn mỗi lần 3 ngọc.\nTối đa bạn chỉ nhận được";
		dayExpired = "Hết hạn";
		rakhoi = "ra khỏi";
		dakham = "đá khảm";
		InventoryFull = "Hành trang của ngươi đã đầy";
		mounted = "Mi đang dùng thú cưỡi";
		outofNum = "Mi đã dùng hết vật phẩm";
		notified_buy = "Mi có muốn mua";
		notiInappFalse = "Mua thất bại";
		withPrice = "với giá";
		strDiaLogCollect_1 = "Mi có muốn mở";
		// Five rows of two strings each. Index 0 holds plain digits that int.Parse can read; index
		// 1 is display text with dot digit grouping and a currency sign, so it will not parse as a
		// number. For example, google_listGems[2][0] is "350" and google_listGems[2][1] is
		// "219.000đ".
		google_listGems = new string[][]{
			new string[]{"25","22.000đ"},
			new string[]{"150","109.000đ"},
			new string[]{"350","219.000đ"},
			new string[]{"800","449.000đ"},
			new string[]{"2500","1.099.000đ"},
		};
		notiGemGiaoTiep = "Mi không có đủ ngọc";
		win = "Thắng";
		pcSizeNoti = "Bạn có muốn thoát để thay đổi kích thước màn hình không?";
		have = "có";
		donthave = "không có";
        success_rate = "tỉ lệ thành công";
        with = "với";
        unMount = "Xuống";
        split = "Tách";
		level_up = "Nâng Cấp";
		quadangnhap = "Quà đăng nhập";
		open = "Mở";
		inbox = "Tin nhắn";
		friend = "Bạn bè";
		huyKetban = "Hủy kết bạn";
		addFriend = "Kết bạn";
		// Three hints, indexes 0 to 2. Any index of 3 or above throws IndexOutOfRangeException.
		mInfoTab =new string[]{"Chọn vật phẩm để hiện thông tin","Chọn kỹ năng để hiện thông tin","Chọn nhiệm vụ để hiện thông tin"};
		// Two scenes: row 0 has 10 lines and row 1 has 9, so mCutSceneStr[1][9] is out of range.
		// The trailing comma after the last element of an initializer is legal C# and adds no
		// extra element. Embedded "\n" breaks a single line into several rows on screen.
		mCutSceneStr = new string[][]{
			new string[]
			{
				"Hôm nay là ngày lành tháng tốt\nmọi người tề tụ bên đây để tham gia lễ cưới của Sơn Tinh và Mỵ Nương.\nChúc mừng Vua Hùng có con rễ hiền.",
				"Ta đã có chồng rồi, ahihi",
				"Ặc ặc!",
				"Con rể chuẩn bị tiếp nhận nỗi khổ của ta bấy lâu nay nhé, haha!",
				"Sơn Tinh sẽ chịu khổ rồi đây!",
				"Haha!",
				"Aaaaaa!\nHãy đợi đấy!\nTa sẽ trả thù!",
				"Haha..!",
				"Hihi..!",
				"Vui quá, vui quá!",
			},
			new string[]
			{
				"Cám ơn mọi người đã đến gặp chúng ta.\nTrong sau cuộc thi kén rễ vừa rồi Thủy Tinh đã có hành động quá lỗ mãng\nta thay mặt Thủy Tinh và thần dân Thủy Thần xin lỗi mọi người.\nTrước là xin lỗi mọi người, sau là xin mọi người giúp đỡ chúng tôi.",
				"Có một thế lực bóng tối xuất hiện ở biển sâu đang phá hoại mọi thứ\nnhững nơi chúng đi qua sẽ không còn lại gì.\nLàng Thủy Thần của chúng ta không thể chống đỡ nổi nữa rồi\nmong mọi người giúp sức.",
				"Thật ra, ta và Mỵ Nương đều được Long Thần báo mộng\nnhờ chúng ta giúp sức cho ngài ấy và thần dân Thủy Thần.\nNgài cho chúng ta biết rằng thế lực bóng tối đang tấn công ngài ấy và trứng thần.\nTrong giấc mộng Long Thần, Rùa Thần đang chống lại thế lực bóng tối\nvà không thể nào bảo vệ được trứng thần, dòng dõi Long thần cuối cùng.",
				"Chuyện này hết sức nghiêm trọng\nta và thần dân Sơn Thần sẽ chung tay giúp đỡ mọi người chống lại thế lực này.\nNgoài ra, cha vợ ta còn phái Tướng quân và binh lính của người đến trợ giúp cho mọi người.",
				"Đối diện với một thế lực siêu nhiên như vậy\nchúng ta cũng chỉ biết cố gắng thôi.",
				"Vấn đề này chúng ta phải bàn tính thật kỹ mới được.\nBây giờ ta sẽ chia nhau hành động\nmột nhóm sẽ đi tiếp nhận trứng Long Thần để bảo vệ\nmột nhóm sẽ xem xét xung quanh để tìm hiểu về thế lực này.\nTừ thời khắc này chúng ta sẽ kề vai chiến đấu với nhau…!",
				"Mọi người chuẩn bị hành trang và làm theo kế hoạch của My Nương nào.",
				"Ta cũng đi thôi!",
				"Vâng!",
			},
		};
		dinhanh = "Đi nhanh";
		boatSea_chat = new string[]{"Tiến lên anh em!","Dô dô dô!","Lâu dữ ta!"};
		boatSea_chatSpeed = new string[]{"Hahaha!","Nhanh quá!" };
		kiemduyet_ten = "Tên";
		kiemduyet_namsinh = "Năm sinh";
		kiemduyet_diachi = "Địa chỉ";
		kiemduyet_cmnd = "Số CMND";
		kiemduyet_ngaycap = "Ngày cấp: ngày/tháng/năm";
		kiemduyet_noicap = "Nơi cấp";
		kiemduyet_dienthoai = "Số điện thoại";
		Kiemduyet_notiReg = string.Empty;
		chimAnKheChat = "Quạ quạ quạ!";
		notiPVP = "Mi không đủ tiền để thách đấu người ta.";
		game = "trò chơi";
		discounted= "Giảm còn";
		catvao = "Cất vào";
		layra = "Lấy ra";
		bovao = "Bỏ vào";
		noti_reg_ao = "Tài khoản của mi hiện chưa đăng ký!";
		noti_reg = "*Xin nhập Email hoặc Số Di Động của bạn chính xác, để khi quên mật khẩu còn lấy lại được.";

		reward = "Phần thưởng";

		
		at ="Tại";

		duoiNoti = "Mi có muốn đuổi";
		nhuongNoti = "Mi có muốn nhường chức?";
		duoi = "Đuổi";
		giangchuc = "Giáng Chức";
		nhuong = "Nhường";
		phongchuc = "Phong chức";
		notified_remove_itemLocked = "Lưu ý: Đồ khóa khi vứt sẽ biến mất!";
		// Three entries with string.Empty at index 0, so Length is 3 even though only indexes 1
		// and 2 carry words.
		affStr = new string[]{string.Empty,"đối với người","đối với quái"};
		area = "Khu";
		// Five entries. Index 3 and index 4 are sentence fragments rather than full messages, and
		// index 4 has the same text as withPrice.
		ErrXaPhu=new string[]{"Ta không thể đưa mi tới","Hãy chọn nơi khác","Mi đang ở đây","Mi có muốn tới", "với giá" };
		// Four begging lines. Only index 0 contains a "\n" and shows as two lines.
		chatAnXin = new string[]{"Ta đói quá!\nLàm ơn làm phước bố thí cho ta vài xu đi!","Ta sắp chết đói rồi!","Lạy ông đi qua bà đi lại, xin bố thí cho con vài xu!","Xin hãy thương tình giúp đỡ lão già này với!"};		
		onlynum ="Chỉ được nhập số";
		system = "Hệ thống";
		owner = "Chủ";
		errDonateCoin ="Không đủ xu để cống hiến";
		errDonateGem = "Không đủ ngọc để cống hiến";
		// The 9999 limit appears here only as display text. Nothing in this class checks the value
		// the player enters.
		donateCoinText ="Nhập giá muốn cống hiến \n(Tối đa một ngày chỉ được 9999 xu)";
		sloganChange = "Thay đổi khẩu hiệu";
		slogan = "Khẩu hiệu";
		donate = "Cống hiến";
		change = "Đổi";
		phuttruoc = "phút trước";
		gio = "giờ";
		ngaytruoc = "ngày trước";
		hon1tuan = "1 tuần trước";
		clan_toctruong = "Tộc trưởng";
		clan_tocpho = "Tộc Phó";
		clan_truonglao = "Trưởng lão";
		clan_chiensi = "Chiến sĩ";
		kygui = "Ký gửi";
		chatsell_AutoChat = "Nhập câu rao tự động";
		loirao = "Lời rao";
		// Display text only. The dots are digit-group separators, so this string gives no bounds
		// that can be parsed directly.
		chatsell_rangePrice ="100-99.999.999";
		chatsell_inputPrice ="Nhập giá bán";
		cuahang = "Cửa hàng";
		chatSell_Err_1 = "Mi không có vật phẩm để rao bán!";
		chatSell_Err_2 = "Chưa có vật phẩm rao bán.";
		chatSell_Err_3 = "Người ta dẹp cửa hàng rồi!";
		// Five entries, indexes 0 to 4.
		chatSell_Err_4 = new string[]{"Xít ra, chỗ người ta buôn bán!","Đi chỗ khác chơi!","Mua gì ấy!","Cản trở quá đấy!","Xê ra nào!"};	
		money_clan ="Quỹ bộ tộc";
		money_personal = "Cá nhân";
		chatsell_endSell = "Ngưng bán";
		chatsell_remove = "Lấy ra";
		chatsell_getmoney = "Nhận xu";
		chatSell = "Rao bán";
		errEnchantStone = "Mi không có trang bị phù hợp để khảm.";
        enchant ="Khảm";
		tuychinh = "Tùy chỉnh";
		setting = "Cài đặt";
		sound = "Âm thanh";
		auto ="Tự động";
		// Nine settings labels, indexes 0 to 8. Their order is the only link between a label and
		// whatever reads it by index.
		strOption = new string[]{"Không nhặt đồ xanh","Máu tự dùng","N.lượng tự dùng","Bật nhạc nền","Bật tiếng động","Hiện nón","Cấu hình thấp","Phím điều hướng","Màn hình lớn"};
		Cost = "Tốn";
		enchant_point= "điểm khảm";
		thongTin = "Thông tin";
		notified_buy_cloak = "Mi muốn mua bằng?";
		notified_buy_hair = "Lưu ý: Tóc cũ sẽ mất và thay thế bằng tóc mới!";
		
		notified_use_unlock_item = "Lưu ý: Sau khi sử dụng đồ sẽ bị khóa, không thể giao dich được!";
		notified_quest_cancel ="Lưu ý: Sau khi hủy nhiệm vụ sẽ mất toàn bộ tiến độ nhiệm vụ!";
		
		sellAll = "Bán hết";
		itemQuest = "Đồ nhiệm vụ";
		overpower="Nộ";
		clan = "Bộ Tộc";
		downloading = "Đang tải dữ liệu";
		start = "Bắt đầu";
		waiting= "Xin chờ";
		forgetPass = "Quên m.khẩu";
		checkVersion = "Đang kiểm tra dữ liệu trò chơi.";
		strBlackInfo = "Mấy ngày sau...!";
        // Eight narration lines in order. The array is read by index, so its Length (8) sets how
        // many lines exist.
        createChar_ongbutchat = new string[]{"Vua Hùng thứ 18 có một người con gái tên Mỵ Nương","Người xinh đẹp như hoa, tính nết hiền dịu...!","hả!?!","Nhà vua muốn kén cho nàng một người chồng thật xứng đáng.","Một hôm có hai chàng trai đến, xin ra mắt nhà vua để cầu hôn.","Một người là chúa của miền non cao, còn một người là chúa của vùng nước thẳm.","Còn ngươi, ngươi ở phe nào?","Ngươi tên là gì?"};
        createChar_minuongchat = new string[]{"Phụ Vương ơi, con muốn lấy chồng!!!","Thắng được ta đi rồi hãy tính.","Các ngươi hãy đánh thắng ta rồi mới tính tiếp...!","Ta là Mỵ Nương đây, chưa thấy ai xinh đẹp như ta à!","Chạy đâu cho thoát\nhahaha"," Cứu cứu!"};
        createChar_vuahungchat = new string[]{"hả!?!","Cả hai đều xứng đáng làm rể ta cả cả.","Tất cả dừng tay."};
        // Length is 5 although only the first two entries hold text, so code that loops to Length
        // also visits the three entries after them.
        createChar_sontinhchat = new string[]{"Ta là Sơn Tinh, quê ở Ba Vì.","Ta chỉ tay vô đâu thì chỗ đó mọc lên hàng dãy núi.","","","" };
        createChar_thuytinhchat = new string[]{"Còn ta Thủy Tinh, ở tận biển Đông.","Ta còn kinh hơn, gọi gió, gió đến, hò mưa, mưa tới."};	
		createchar_selectChar = new string[]{"Ta là Cung Thủ","Ta là Thợ Săn","Ta là Kiếm Sĩ","Ta là Pháp Sư" };
		createchar_selectChar_rChat = new string[]{"Chọn ta nè","Ta ta","Chọn ta đi" };
        createchar_strNPC = new string[]{ "Ta giỏi hơn!", "Ta mới giỏi hơn!", "Ngươi chịu thua đi!", "Biết điều thì hãy đầu hàng đi!" };

        // Four rows of 3, 3, 4 and 4 lines. loginChat[0][3] throws, while loginChat[2][3] is
        // valid.
        loginChat = new string[][]{
            new string[]{"Đánh đấm gì yếu xìu dậy!","Anh Sơn cố lên!","Thủy ơi, cố lên!" },
            new string[]{"Ai thắng ta gả Mỵ Nương cho!\nKhỏi cần kiếm voi gà gì hết!","Hai đứa cố lên!","Lẹ lẹ đi!"},
            new string[]{"Tao tới trước!","Đầu hàng đi!","Mày thua chắc rồi!","Mày dẫn Nương về thủy cung để nó chết ngộp à!"},
            new string[]{ "Tao mới tới trước!","Mày thua đi, Nương là của tao!","Tao dâng nước ngập hết làng mày giờ!","Mày lì quá, chịu thua đi"}
        };
		ongbut = "Bụt";
		clanXinVao ="Xin vào bộ tộc";
		clanRequest ="Mời vào bộ tộc";
        Tab_hanhtrang = "Hành trang" ;
        Tab_kho = "Kho";
		Tab_hanhtrangClan = "Rương bộ tộc";
        Tab_trangbi = "Trang bị";
        Tab_Thongtin = "Thông tin";
        Tab_kynang = "Kỹ năng";
        Tab_noitai = "Nội tại";
		Tab_thanhvienClan = "Thành viên";
        Tab_chatClan = "Tin nhắn";
		Tab_HistoryClan = "Lịch sử";
        Tab_chatWorld = "Tin thế giới";
		cancelHotKey = "Hủy gán phím";
		addHotKey = "Gán phím";
		captchaChat_fire = "Ta không ăn cái này...";
		captchaChat_end="Cảm ơn, ta đi đây!";
		// One string that "\n" splits into six lines.
		captchaChat ="Hù !!!\nTa là ma đây, giả vờ hoảng sợ ta đi...\nĐói quá... Ngươi có gì cho ta ăn không?\nNè, ngươi có trái tim không vậy?\nMau cho ta ăn đi...\nPhải chọn đúng khẩu phần đó nha!";
        off = "tắt";
        on = "bật";
        autoUse = "Tự dùng";
        // The "\n" puts this button label on two lines.
        velang = "Về làng\nđi ngủ";
        hoisinh = "Tỉnh dậy";
        hoisinhgem = "Tỉnh liền";
        hoisinhtime = "Xỉu 1 lát";
        HpFull = "Mi đang đầy máu";
        MpFull = "Mi đang đầy năng lượng";
        connectfail = "Không thể kết nối với máy chủ. Vui lòng kiểm tra lại mạng di động và kết nối lại.";
        nhanquest = "Nhận ở";
        traquest = "Trả";
        nextLv = "Cấp tiếp theo";
        in_ = "trong";
        messDead = "Hết máu, xỉu rồi...";
        messDead_obj = "đã đánh mi xỉu rồi!";
        checkAcc_ao = "Tài khoản của bạn hiện chưa đăng ký, nếu chơi mới sẽ mất nhân vật hiện tại.\n Bạn có muốn tiếp tục chơi mới không?";
        // The sample numbers are only part of the message text. No format check happens in this
        // class.
        sdtkhople = "Số di động không hợp lệ. Xin nhập theo mẫu 0912345678 hoặc 84918765432";
        emailkhople = "Email không hợp lệ. Xin nhập theo mẫu tencuaban@yahoo.com hoặc tencuaban@gmail.com";
        mkchuadung = "Bạn nhập sai mật khẩu.";
        chuanhap_username = "Bạn chưa nhập email hoặc số di động.";
        chuanhapmk = "Bạn chưa nhập mật khẩu.";
        register = "Đăng ký";
        xong = "Xong";
        // Fifteen entries, indexes 0 to 14. Index 0 has the same text as register, and index 5 is
        // "Chat" while the chat field holds different text.
        mQuickMenu = new string[] { "Đăng ký", "Hành trang", "Kỹ năng", "Nội tại", "Nhiệm vụ", "Chat", "Thoát", "Cài đặt", "Bộ tộc", "Bạn bè", "Thường", "Tin nhắn", "Sáo Thần","Nhận quà","Nạp ngọc" };
        deny = "Từ chối";
        pvp = "Thách đấu";
        buy = "Mua";
        sell = "Bán";
        item = "Vật phẩm";
        not_exist = "không tồn tại";
        remove_pk = "Tháo cờ";
        change_pk = "Đổi cờ";
        miss = "Né đòn";
        quest = "Nhiệm vụ";
        huy = "Hủy";
        complete = "hoàn thành";
        show = "Hiển thị";
        doingLogin = "Đang đăng nhập.";
        getdatafail = "Lấy dữ liệu thất bại vui lòng thử lại.";
        logout = "Đăng xuất";
        next = "Tiếp";
        previous = "Trước";
        nhan = "Nhận";
        traQuest = "Trả";
        pleaseWaiting = "Vui lòng chờ.";
        Nv = "Nv";
        main = "Chính";
        sub = "Phụ";
        achievement = "Thành tựu";
        daily = "Hằng Ngày";
        loop = "Lặp";
        canReceive = "có thể nhận";
        point = "Điểm";
        bound = "Khóa";
        Lv = "Lv";
        rank = "Hạng";
        // Seven entries. Index 0 is "Tất cả" (all), indexes 1 to 4 are the four classes and
        // indexes 5 and 6 are the two sexes, so a class index here is one higher than a position
        // that starts counting at a class.
        mClass = new string[] { "Tất cả", "Thợ Săn", "Cung Thủ", "Kiếm Sĩ", "Pháp Sư", "Trai", "Gái" };
				
        gem = "ngọc";
        xu = "xu";
        numitem = "số lượng";
        NumItem = "Số lượng";
        skillnew = "Chiêu thức mới";
        damage = "Sát thương";
        manalost = "MP hao tổn";
        range = "Phạm vi thi triển";
        rangedame = "Phạm vi sát thương";
        target = "Số mục tiêu";
        rangeLan = "Phạm vi lan";
        delay = "Thời gian hồi";
        typeSkill = "Chiêu thức";
        // Seven entries. Indexes 5 and 6 both hold "Sub", so two different indexes show the same
        // label.
        mTypeSkill = new string[] { "COMMON", "ATTACK", "BUFF", "PASSIVE", "AURA", "Sub", "Sub" };
        again = "Thử lại";
        disconnect = "Mất kết nối...!";
        cmdThao = "Tháo";
        cmdFashion = "Thời Trang";
        cmdAddSkillPoint = "Cộng Điểm";
        cmdHotKey = "Phím tắt";
        cmdBuy = "Mua";
        cmdSell = "Bán";
        use = "Sử dụng";
        useItem = "Mặc";
        remove = "Vứt bỏ";
        // Twenty-nine map names, indexes 0 to 28. For example, mapNames[28] is "Đấu trường", and
        // index 29 would throw.
        mapNames = new string[] { "Làng Sơn Thần", "Núi Sơn Thần", "Núi Sơn Thần 2", "Khu rừng hoang sơ", "Bãi đất trống", "Làng Thủy Thần", "Thủy Cung", "Thủy Cung 2", "Con tàu ma", "Rạn san hô", "Vương quốc Rồng", "Thành Mặt Trời", "Vùng đất Chăm Pa", "Vùng đất Chăm Pa 2", "Núi quái vật", "Nghĩa địa linh hồn", "Vịnh quái thú","Vịnh quái thú 2", "Hang phù thủy", "Làng Đại Thụ", "Mộ rồng", "Tháp trời", "Đỉnh sấm chớp", "Chiến trường thây ma", "Vực âm phủ", "Núi lửa", "Đền Long Vương", "Đại sảnh", "Đấu trường" };
        // Seven names, indexes 0 to 6.
        NPC_Name = new string[] { "Mỵ Nương", "Vua Hùng", "Sơn Tinh", "Thủy Tinh", "Ốc sên", "Xa phu", "Bụt" };
        choose = "Chọn";
        // day and Day differ only by the capital letter, so which one to pick depends on where the
        // word sits in a sentence.
        day = "ngày";
        Day = "Ngày";
        hour = "giờ";
        minute = "phút";
        go = "Đi";
        back = "Trở về";
        cancel = "Hủy";
        hoithoat = "Bạn muốn thoát khỏi trò chơi?";
        username_Null = "Bạn chưa nhập tài khoản.";
        pass_Null = "Bạn chưa nhập mật khẩu.";
        // The limit is stated only in the message. This class does not measure any name.
        nameMax7char = "Tên nhân vật phải ngắn hơn 8 ký tự.";
        enable = "Bật";
        disable = "Tắt";
        about = "Giới thiệu";
        cau_hinh_thap = "Cấu hình thấp";
        exit = "Thoát";
        quen_pass = "Quên m.khẩu";
        ok = "Ok";
        setMusic = "Âm thanh";
        server = "Máy chủ";
        close = "Đóng";
        price = "Giá";
        chat = "Tin nhắn";
		// The cost shown in parentheses is part of the label text and is not a stored value.
		chatWorld = "Tin thế giới (1 ngọc)";
		chatclan = "Tin nhắn bộ tộc";
        del = "Xóa";
        yourname = "Tên mi là?";
        username = "SĐT/Email";
        password = "Mật khẩu";
        re_password = "Nhập lại mật khẩu";
        login = "Đăng nhập";
        menu = "Menu";
        select = "Chọn";
        unselect = "Bỏ chọn";
        done = "Xong";
        yes = "Đồng ý";
        no = "Không";
        choimoi = "Chơi Mới";
        choi_tiep = "Chơi Tiếp";
        daco_TK = "Có Tài Khoản";
        doi_TK_khac = "Đổi Tài Khoản";
    }
}
