/// <summary>
/// A skill: its template id, whether it is a buff (no target) and its range in pixels.
/// </summary>
public class Skill_Info
{
	// [class][i]: the skill template ids of each class; [class][0] is its first skill.
	public static int[][] listSkill_template = new int[][] { new int[1], new int[1], new int[1], new int[1], new int[1] };

	// The skills the player has learnt.
	public static mVector vec_Active_Skill = new mVector("vec_Active_Skill");

	public int id;

	public bool isBuff;

	public int range = 60;

	public int getSkill_range()
	{
		return range;
	}

	/// <summary>
	/// The skill of template idTemplate in vecSkill, or a plain one of the default range when it
	/// is not there. mode is not used.
	/// </summary>
	public static Skill_Info getSkill_idTem(int idTemplate, int mode, mVector vecSkill)
	{
		for (int i = 0; i < vecSkill.size(); i++)
		{
			Skill_Info skill = (Skill_Info)vecSkill.elementAt(i);
			if (skill != null && skill.id == idTemplate)
			{
				return skill;
			}
		}
		Skill_Info skillNew = new Skill_Info();
		skillNew.id = idTemplate;
		return skillNew;
	}
}
