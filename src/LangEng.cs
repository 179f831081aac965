/// <summary>
/// Fills the shared static text fields of Lang by overwriting each one in turn. The assignments run
/// in two blocks: Vietnamese text first, then English text from the Choose label onward. Nothing is
/// read or computed here; the only effect is that callers reading Lang see the new strings after
/// loadLangEng returns. The method holds no guard, so calling it again simply reassigns the same
/// values. Arrays are built fresh on every call, so code still holding an earlier array reference
/// keeps the old entries rather than the new ones.
/// </summary>
public class LangEng : Lang
{
	public LangEng()
	{
	}

	public static void loadLangEng()
	{
		Lang.messDead = "Chết rồi...!";
		Lang.register = "Đăng ký";
		Lang.xong = "Xong";
		// The five menu labels are used by position, so their order matters as much as their text.
		Lang.mQuickMenu = new string[]
		{
			"Đăng ký",
			"Rương",
			"Chọn cờ",
			"Chat",
			"Thoát"
		};
		Lang.deny = "Từ chối";
		Lang.pvp = "Thách đấu";
		Lang.buy = "Mua";
		Lang.sell = "Bán";
		Lang.item = "Vật phẩm";
		Lang.not_exist = "không tồn tại";
		Lang.remove_pk = "Tháo cờ";
		Lang.change_pk = "Đổi cờ";
		Lang.miss = "Né đòn";
		Lang.quest = "Nhiệm vụ";
		Lang.huy = "Hủy";
		Lang.complete = "hoàn thành";
		Lang.show = "Hiển thị";
		Lang.doingLogin = "Đang đăng nhập. Vui lòng chờ.";
		Lang.getdatafail = "Lấy dữ liệu thất bại vui lòng thử lại.";
		Lang.logout = "Đăng xuất";
		Lang.next = "Tiếp";
		Lang.nhan = "Nhận";
		Lang.traQuest = "Trả";
		Lang.pleaseWaiting = "Vui lòng chờ.";
		Lang.Nv = "Nv";
		Lang.main = "Chính";
		Lang.sub = "Phụ";
		Lang.daily = "Hằng Ngày";
		Lang.loop = "Lặp";
		Lang.canReceive = "có thể nhận";
		Lang.point = "Điểm";
		Lang.bound = "Khóa";
		Lang.Lv = "Lv";
		// Seven entries. The first is a catch-all label and the last two are not class names, so
		// the indices callers use must count these extra slots.
		Lang.mClass = new string[]
		{
			"Tất cả",
			"Thợ Săn",
			"Cung Thủ",
			"Kiếm Sĩ",
			"Pháp Sư",
			"Trai",
			"Gái"
		};
		// Lowercase variants such as this one and numitem sit beside capitalized ones such as
		// NumItem, so the right field depends on whether the word starts a phrase.
		Lang.gem = "ngọc";
		Lang.xu = "đồng";
		Lang.numitem = "số lượng";
		Lang.NumItem = "Số lượng";
		Lang.skillnew = "Chiêu thức mới";
		Lang.damage = "Sát thương";
		Lang.manalost = "MP hao tổn";
		Lang.range = "Phạm vi";
		Lang.target = "Số mục tiêu";
		Lang.rangeLan = "Phạm vi lan";
		Lang.delay = "Thời gian hồi";
		Lang.typeSkill = "Chiêu thức";
		// mTypeSkill and mTypeDamage are separate arrays with the same five entries, so changing
		// one leaves the other untouched.
		Lang.mTypeSkill = new string[]
		{
			"COMMON",
			"ATTACK",
			"BUFF",
			"PASSIVE",
			"AURA"
		};
		Lang.mTypeDamage = new string[]
		{
			"COMMON",
			"ATTACK",
			"BUFF",
			"PASSIVE",
			"AURA"
		};
		Lang.again = "Thử lại";
		Lang.disconnect = "Mất kết nối...!";
		Lang.cmdThao = "Tháo";
		Lang.cmdAddSkillPoint = "Cộng Điểm";
		Lang.cmdHotKey = "Phím tắt";
		Lang.cmdBuy = "Mua";
		Lang.cmdSell = "Bán";
		Lang.use = "Sử dụng";
		Lang.remove = "Vứt bỏ";
		// Twenty-eight names are looked up by index, so inserting or reordering one shifts every
		// name after it.
		Lang.mapNames = new string[]
		{
			"Làng Sơn Thần",
			"Boss Quỷ Rồng",
			"Núi Lửa",
			"Tháp Trời",
			"Boss Thần Núi",
			"Núi Sơn Thần 1",
			"Vực Thẳm",
			"Chiến Trường",
			"Mộ Rồng",
			"Núi Sơn Thần 2",
			"Làng Đại Thụ",
			"Boss Chăm Pa",
			"Rừng Hoang Sơ",
			"Vịnh Quái Thú",
			"Nghĩa Địa",
			"Vịnh Quái Thú 2",
			"Chăm Pa 2",
			"Boss Quỷ Rừng",
			"Chăm Pa",
			"Boss Thủy Quái",
			"Thành Mặt Trời",
			"Đấu Trường",
			"Vương Quốc Rồng",
			"Boss Quỷ Biển",
			"Thủy Cung 1",
			"Thủy Cung 2",
			"Con Tàu Ma",
			"Làng Thủy Thần"
		};
		// Five names read by index, in the same way as mapNames.
		Lang.NPC_Name = new string[]
		{
			"Mị Nương",
			"Vua Hùng",
			"Sơn Tinh",
			"Thủy Tinh",
			"Ốc sên"
		};
		Lang.choose = "Choose";
		Lang.day = "day";
		Lang.hour = "hour";
		Lang.minute = "minute";
		Lang.back = "Back";
		Lang.cancel = "Cancel";
		Lang.hoithoat = "Do you want to exit ?";
		Lang.username_Null = "Please enter your username.";
		Lang.pass_Null = "Please enter your password.";
		Lang.nameMax7char = "Name must less 8 characters.";
		Lang.enable = "Enable";
		Lang.disable = "Disable";
		Lang.about = "About";
		Lang.cau_hinh_thap = "Low Graphics";
		Lang.exit = "Exit";
		Lang.quen_pass = "Forgot Password";
		Lang.ok = "Ok";
		Lang.setMusic = "Sound Settings";
		Lang.server = "Server ";
		Lang.close = "Close";
		Lang.price = "Price";
		Lang.chat = "Chat";
		Lang.del = "Delete";
		Lang.yourname = "What is your name?";
		Lang.username = "Username";
		Lang.password = "Password";
		Lang.login = "Login";
		Lang.menu = "Menu";
		Lang.select = "Select";
		Lang.yes = "Yes";
		Lang.no = "No";
		Lang.choimoi = "New Game";
		Lang.choi_tiep = "Continue";
		Lang.daco_TK = "Sign In";
		Lang.doi_TK_khac = "Change Account";
	}
}
