public class GameManager : SingeltonBase<GameManager>
{
    public enum SoundState { PLAYERATTACKSOUND, GETHITMALE, GETHITFEMALE }

    public SoundState currentState;

    public void ChangeState(SoundState state)
    {
        currentState = state;
        SoundManager.Instance.PlaySound(state);
    }
}
