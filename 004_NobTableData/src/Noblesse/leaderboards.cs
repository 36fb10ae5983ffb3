/*
 * Holds ten compile-time string constants, one per act from 01 to 10, each giving an achievement
 * ID string; because they are const, callers get the values copied in and must be rebuilt after a
 * change.
 */
using UnityEngine;
using noblesse;

namespace noblesse
{
    public static class leaderboards
    {
		/// <summary>
		/// The fields are listed out of act order (01, 07, 10, ...), so find an act by its field
		/// name.
		/// </summary>
		public const string achievement__act01_ = "ACHIEVEMENT_ID_ACT01";
		public const string achievement__act07_ = "ACHIEVEMENT_ID_ACT07";
		public const string achievement__act10_ = "ACHIEVEMENT_ID_ACT10";
		public const string achievement__act06_ = "ACHIEVEMENT_ID_ACT06";
		public const string achievement__act05_ = "ACHIEVEMENT_ID_ACT05";
		public const string achievement__act04_ = "ACHIEVEMENT_ID_ACT04";
		public const string achievement__act03_ = "ACHIEVEMENT_ID_ACT03";
		public const string achievement__act09_ = "ACHIEVEMENT_ID_ACT09";
		public const string achievement__act02_ = "ACHIEVEMENT_ID_ACT02";
		public const string achievement__act08_ = "ACHIEVEMENT_ID_ACT08";
    }
}
