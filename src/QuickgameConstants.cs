/*
 * Byte-sized codes for events, operations, parameters, statuses, room states and room tags.
 */
namespace QuickgameData
{
    public enum QuickgameEvent : byte
    {
        StatusUpdate = 252,
        RoomFound = 251,
    }
    public enum QuickgameOperationCodes : byte
    {
        /// <summary>
        /// ChangeRoomProperties is pinned at 215, while the members after EchoOperation count up
        /// from 100: RoomList is 101 and JoinPartyRoom is 109. Inserting a member shifts every
        /// later code.
        /// </summary>
        ChangeRoomProperties = 215,
        EchoOperation = 100,
        RoomList,
        GameOperation,

        RequestDevRoom,
        RequestQuickRoom,
        RequestCancel,
        SetDevParams,
        PlayerList,
        AddTestPlayers,

        JoinPartyRoom,
    }

    public enum QuickgameParameterCodes : byte
    {
        /// <summary>
        /// Map is 100 and each following code adds one, ending with ServerAddress at 112.
        /// </summary>
        Map = 100,
        Response,
        RoomList,
        Room,
        PlayerData,
        PlayersToStart,
        Stage,
        Branch,
        Tag,
        PlayerList,
        PartyData,
        GameId,

        ServerAddress,
    }

    public enum QuickgameStatus : byte
    {
        Success, Error, ServerFull, Wait, ExtendedWait, Cancel, WaitForPlayers, WaitForServer,
    }

    public enum RoomState : byte
    {
        /// <summary>
        /// Lobby starts at 1, so no state has the value 0, and AfterGame is 5.
        /// </summary>
        Lobby=1, Loading, GameRunning, GameQueued, AfterGame
    }

    public enum RoomTag : byte
    {
        /// <summary>
        /// The values count up from QuickRoom at 0 to COOPHard at 16.
        /// </summary>
        QuickRoom, SoloRanked, SoloNonRanked, TeamRanked, TeamNonRanked, Dev1, Dev2, Dev3, CustomRoom, ChatRoom, TournamentRoom, DefaultRoom, HostedRoom, HotFingers, COOPEasy, COOPMedium, COOPHard
    }
}
