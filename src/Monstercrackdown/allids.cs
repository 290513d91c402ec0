/*
 * Holds a flat set of string constants, one per achievement key, with no methods and no state, so
 * any code that needs a key reads it directly by field name. Each value is the field name in upper
 * case with "_ID" inserted after the leading "ACHIEVEMENT", so achievement_rock_killer becomes
 * "ACHIEVEMENT_ID_ROCK_KILLER". Because the fields are const, the compiler copies each value into
 * every place that uses it, so a changed value only takes effect in code rebuilt against this
 * class.
 */
namespace Monstercrackdown
{
	/// <summary>
	/// Being static, the class cannot be instantiated and holds no instance data. The fields are
	/// unsorted, and their order has no effect on any value.
	/// </summary>
	public static class allids
	{
		/// <summary>
		/// Every value here is distinct, and that must stay so, since two fields sharing one string
		/// could not be told apart wherever the strings are compared. Default C# string equality is
		/// ordinal and case-sensitive, so the exact upper-case spelling matters.
		/// </summary>
		public const string achievement_time_slower_king = "ACHIEVEMENT_ID_TIME_SLOWER_KING";
		public const string achievement_meteor_expert = "ACHIEVEMENT_ID_METEOR_EXPERT";
		public const string achievement_survival_master = "ACHIEVEMENT_ID_SURVIVAL_MASTER";
		public const string achievement_time_slower_master = "ACHIEVEMENT_ID_TIME_SLOWER_MASTER";
		public const string achievement_goblin_killer = "ACHIEVEMENT_ID_GOBLIN_KILLER";
		public const string achievement_zombie_massacre_master = "ACHIEVEMENT_ID_ZOMBIE_MASSACRE_MASTER";
		public const string achievement_werewolf_massacre_expert = "ACHIEVEMENT_ID_WEREWOLF_MASSACRE_EXPERT";
		public const string achievement_skeleton_killer = "ACHIEVEMENT_ID_SKELETON_KILLER";
		public const string achievement_goblin_massacre_expert = "ACHIEVEMENT_ID_GOBLIN_MASSACRE_EXPERT";
		public const string achievement_zombie_slayer = "ACHIEVEMENT_ID_ZOMBIE_SLAYER";
		public const string achievement_rock_massacre_expert = "ACHIEVEMENT_ID_ROCK_MASSACRE_EXPERT";
		public const string achievement_skull_slayer = "ACHIEVEMENT_ID_SKULL_SLAYER";
		public const string achievement_soul_freshman = "ACHIEVEMENT_ID_SOUL_FRESHMAN";
		public const string achievement_soul_intermediate = "ACHIEVEMENT_ID_SOUL_INTERMEDIATE";
		public const string achievement_skeleton_slayer = "ACHIEVEMENT_ID_SKELETON_SLAYER";
		public const string achievement_deadly_spider_slayer = "ACHIEVEMENT_ID_DEADLY_SPIDER_SLAYER";
		public const string achievement_rock_killer = "ACHIEVEMENT_ID_ROCK_KILLER";
		public const string achievement_rock_massacre_master = "ACHIEVEMENT_ID_ROCK_MASSACRE_MASTER";
		public const string achievement_goblin_massacre_master = "ACHIEVEMENT_ID_GOBLIN_MASSACRE_MASTER";
		public const string achievement_tiny_spider_massacre_master = "ACHIEVEMENT_ID_TINY_SPIDER_MASSACRE_MASTER";
		public const string achievement_time_master = "ACHIEVEMENT_ID_TIME_MASTER";
		public const string achievement_golem_killer = "ACHIEVEMENT_ID_GOLEM_KILLER";
		/// <summary>
		/// Each monster group has five keys: killer, slayer, massacre, massacre_expert and
		/// massacre_master. This applies to skull, goblin, zombie, werewolf, skeleton, rock,
		/// tiny_spider and deadly_spider, and the plain massacre key carries no tier suffix.
		/// </summary>
		public const string achievement_skull_massacre = "ACHIEVEMENT_ID_SKULL_MASSACRE";
		public const string achievement_tiny_spider_massacre_expert = "ACHIEVEMENT_ID_TINY_SPIDER_MASSACRE_EXPERT";
		public const string achievement_goblin_slayer = "ACHIEVEMENT_ID_GOBLIN_SLAYER";
		public const string achievement_werewolf_massacre_master = "ACHIEVEMENT_ID_WEREWOLF_MASSACRE_MASTER";
		public const string achievement_meteor_intermediate = "ACHIEVEMENT_ID_METEOR_INTERMEDIATE";
		public const string achievement_skeleton_massacre_master = "ACHIEVEMENT_ID_SKELETON_MASSACRE_MASTER";
		/// <summary>
		/// Soul, meteor and time_slower each have five tier keys: freshman, intermediate, expert,
		/// master and king. Time and survival have only two, fans and master.
		/// </summary>
		public const string achievement_soul_king = "ACHIEVEMENT_ID_SOUL_KING";
		public const string achievement_werewolf_massacre = "ACHIEVEMENT_ID_WEREWOLF_MASSACRE";
		public const string achievement_skeleton_massacre = "ACHIEVEMENT_ID_SKELETON_MASSACRE";
		public const string achievement_spider_boss_killer = "ACHIEVEMENT_ID_SPIDER_BOSS_KILLER";
		public const string achievement_time_slower_intermediate = "ACHIEVEMENT_ID_TIME_SLOWER_INTERMEDIATE";
		public const string achievement_skeleton_massacre_expert = "ACHIEVEMENT_ID_SKELETON_MASSACRE_EXPERT";
		public const string achievement_tiny_spider_killer = "ACHIEVEMENT_ID_TINY_SPIDER_KILLER";
		public const string achievement_first_blood = "ACHIEVEMENT_ID_FIRST_BLOOD";
		public const string achievement_deadly_spider_massacre = "ACHIEVEMENT_ID_DEADLY_SPIDER_MASSACRE";
		public const string achievement_rock_slayer = "ACHIEVEMENT_ID_ROCK_SLAYER";
		public const string achievement_zombie_massacre = "ACHIEVEMENT_ID_ZOMBIE_MASSACRE";
		public const string achievement_goblin_massacre = "ACHIEVEMENT_ID_GOBLIN_MASSACRE";
		public const string achievement_time_fans = "ACHIEVEMENT_ID_TIME_FANS";
		public const string achievement_time_slower_expert = "ACHIEVEMENT_ID_TIME_SLOWER_EXPERT";
		public const string achievement_tiny_spider_slayer = "ACHIEVEMENT_ID_TINY_SPIDER_SLAYER";
		public const string achievement_deadly_spider_massacre_expert = "ACHIEVEMENT_ID_DEADLY_SPIDER_MASSACRE_EXPERT";
		public const string achievement_meteor_freshman = "ACHIEVEMENT_ID_METEOR_FRESHMAN";
		public const string achievement_time_slower_freshman = "ACHIEVEMENT_ID_TIME_SLOWER_FRESHMAN";
		public const string achievement_tiny_spider_massacre = "ACHIEVEMENT_ID_TINY_SPIDER_MASSACRE";
		public const string achievement_survival_fans = "ACHIEVEMENT_ID_SURVIVAL_FANS";
		public const string achievement_zombie_massacre_expert = "ACHIEVEMENT_ID_ZOMBIE_MASSACRE_EXPERT";
		public const string achievement_werewolf_slayer = "ACHIEVEMENT_ID_WEREWOLF_SLAYER";
		public const string achievement_skull_massacre_expert = "ACHIEVEMENT_ID_SKULL_MASSACRE_EXPERT";
		public const string achievement_deadly_spider_killer = "ACHIEVEMENT_ID_DEADLY_SPIDER_KILLER";
		public const string achievement_rock_massacre = "ACHIEVEMENT_ID_ROCK_MASSACRE";
		public const string achievement_soul_expert = "ACHIEVEMENT_ID_SOUL_EXPERT";
		public const string achievement_zombie_killer = "ACHIEVEMENT_ID_ZOMBIE_KILLER";
		/// <summary>
		/// Necromancer, golem and spider_boss each have a single killer key, unlike the five-key
		/// monster groups. first_blood also stands alone, outside any group.
		/// </summary>
		public const string achievement_necromancer_killer = "ACHIEVEMENT_ID_NECROMANCER_KILLER";
		public const string achievement_skull_killer = "ACHIEVEMENT_ID_SKULL_KILLER";
		public const string achievement_meteor_master = "ACHIEVEMENT_ID_METEOR_MASTER";
		public const string achievement_meteor_king = "ACHIEVEMENT_ID_METEOR_KING";
		public const string achievement_werewolf_killer = "ACHIEVEMENT_ID_WEREWOLF_KILLER";
		public const string achievement_skull_massacre_master = "ACHIEVEMENT_ID_SKULL_MASSACRE_MASTER";
		public const string achievement_soul_master = "ACHIEVEMENT_ID_SOUL_MASTER";
		/// <summary>
		/// A new key should keep the same pattern so the field name and value stay derivable from
		/// each other. For example, achievement_x_y would hold "ACHIEVEMENT_ID_X_Y", with a value
		/// checked against all the others for uniqueness.
		/// </summary>
		public const string achievement_deadly_spider_massacre_master = "ACHIEVEMENT_ID_DEADLY_SPIDER_MASSACRE_MASTER";
	}
}
