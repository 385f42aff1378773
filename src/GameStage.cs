/*
 * Build stages stored as one byte each, from Development (0) to Production (4).
 */
namespace QuickgameData
{
    public enum GameStage : byte
    {
        Development, Testing, Stable, Beta, Production
    }
}
