/*
 * Moves a character from cross-platform input axes through a CharacterController: the vertical
 * axis drives it along its facing, the horizontal axis turns it about Y, and a downward pull is
 * added each frame. InitializeComponents must run before NavigatePlayer so the controller is set,
 * and IntializeParamters sets the speeds, which are zero until then. It can also reload the
 * GamePlay scene and switch the GameManager singleton to the player attack sound state.
 */
using UnityEngine;
using DG.Tweening;
using UnityStandardAssets.SceneUtils;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    // Navigation
    [HideInInspector] public EasyMobileJoystick joystick;

    protected CharacterController controller;
    protected GameObject playerObject;
    protected Transform playerTransform;
    protected Rigidbody playerRigidbody;
    protected PlayerAnimation playerAnimation;

    private float moveSpeedForward, moveSpeedBackward;
    private Vector3 moveDirection;

    private Vector3 restrictedRotationY;
    private Vector3 eulerAngles;

    private bool isVerticalSwim;
    private GameObject TutorialpopUp;

    private Animator anim;
    private float x;
    private float y;
    private float turnSpeed = 65f;
    private float Gravity = 200f;
    private float moveSpeed = 10f;

    public void InitializeJoystick()
    {
    }

    /// <summary>
    /// Initialize components attached to the player.
    /// </summary>
    public void InitializeComponents()
    {
        playerObject = this.gameObject;
        playerTransform = this.transform;
        controller = GetComponent<CharacterController>();
    }

    /// <summary>
    /// Initialize the player's parameters.
    /// </summary>
    /// <param name="speed"></param>
    public void IntializeParamters(float speed)
    {
        moveSpeedForward = speed;
        // Stored negative so that, negated again in NavigatePlayer, backing up runs at 40% of
        // forward speed; with speed 10 and y = -1, the player moves 4 units per second backward.
        moveSpeedBackward = -speed * 0.4f;

        turnSpeed = 65.0f;
    }

    /// <summary>
    /// Move the player.
    /// </summary>
    public void NavigatePlayer()
    {
        x = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");
        y = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical");
        moveDirection = new Vector3(0, 0, y);

        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= y < 0 ? -moveSpeedBackward : moveSpeedForward;
        // The downward term is rebuilt from zero each frame rather than accumulated, and Move
        // scales it by deltaTime a second time.
        moveDirection.y -= Gravity * Time.deltaTime;

        controller.Move(moveDirection * Time.deltaTime);
        transform.Rotate(0, x * turnSpeed * Time.deltaTime, 0);
    }

    public void Attack()
    {
    }

    protected void restartGamePlay()
    {
        Application.LoadLevel("GamePlay");
    }

    public void playAttackSound()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
    }
}
