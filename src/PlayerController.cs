public class PlayerController : Player
{
    public float speed = 10f;

    void Start()
    {
        InitializeComponents();
        IntializeParamters(speed);
    }

    void Update()
    {
        NavigatePlayer();
    }

    public void OnFall()
    {
        restartGamePlay();
    }
}
