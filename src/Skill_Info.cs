public class Skill_Info
{
	public static Skill_Info getSkill_idTem(int idTemplate, int mode, mVector vecSkill)
	{
		return null;
	}

	public int getSkill_range()
	{
		return 0;
	}

	public bool isBuff;

	public static int[][] listSkill_template;

	public static mVector vec_Active_Skill;
}
