/*
 * Sorts RoomTag values into PVP, coop, ranked and non-ranked groups, and turns coop tags into a
 * difficulty byte. Tags such as QuickRoom, Dev1 or CustomRoom belong to none of the groups, so
 * every predicate returns false for them.
 */
namespace QuickgameData
{
    public static class EnumHelper
    {
        public static bool IsPVP(RoomTag tag)
        {
            return (tag == RoomTag.SoloRanked || tag == RoomTag.SoloNonRanked);
        }
        public static bool IsCoop(RoomTag tag)
        {
            return (tag == RoomTag.TeamNonRanked || tag == RoomTag.TeamRanked || tag == RoomTag.COOPEasy || tag == RoomTag.COOPMedium || tag == RoomTag.COOPHard);
        }
        public static bool IsRanked(RoomTag tag)
        {
            return (tag == RoomTag.TeamRanked || tag == RoomTag.SoloRanked);
        }
        public static bool IsNonRanked(RoomTag tag)
        {
            return (tag == RoomTag.TeamNonRanked || tag == RoomTag.SoloNonRanked || tag == RoomTag.COOPEasy || tag == RoomTag.COOPMedium || tag == RoomTag.COOPHard);
        }

        /// <summary>
        /// COOPEasy gives 0, COOPMedium 127 and COOPHard 255; any other tag falls through to 127,
        /// the same value as medium.
        /// </summary>
        public static byte GetDifficulty(RoomTag tag)
        {
            switch (tag)
            {
                case RoomTag.COOPEasy:
                    return 0;
                case RoomTag.COOPMedium:
                    return 127;
                case RoomTag.COOPHard:
                    return 255;
            }

            return 127;
        }
    }
}
