// Replacement for ExaGames' Lives Manager asset: holds the lives and refills them to their maximum.
namespace ExaGames.Common;

public class LivesManager : UnityEngine.MonoBehaviour
{
    public int MaxLives = 5;
    public int Lives;
    public void FillLives() { Lives = MaxLives; }
}
