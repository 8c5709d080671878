/*
 * Moves a CharacterController from axis input relative to the camera's yaw and applies its own
 * gravity and jump, exposing public state that PlayerAnimation reads and sets.
 */
using UnityEngine;
public partial class PlayerMovement : MonoBehaviour
{
    public float velocity = 10f;
    public Vector3 moveVector = Vector3.zero;

    float turnsmoothVelocity;
    public float turnsmoothTime = 0.1f;

    float gravityScale = 9.8f;

    public float JumpForce = 6f;

    CharacterController _CharacterController;
    float horizontal, vertical;
    public Transform cam;
    Vector3 gravity;
    public bool Jump, crouchWalking;

    void Start()
    {
        _CharacterController = GetComponent<CharacterController>();
    }

    
    void Update()
    {
        Move();
        Jumping();
        Crouch();
    }

    void Move()
    {
        horizontal = Input.GetAxis("Horizontal");
        vertical = Input.GetAxis("Vertical");

        // Normalizing makes diagonal input as fast as straight input, and the result has length 0
        // or 1, so the check below only skips zero input.
        moveVector = new Vector3(horizontal, 0f, vertical).normalized;

        if (moveVector.magnitude >= 0.1f)
        {
            // Atan2(x, z) is the heading from forward, so pure right input gives 90°, then it is
            // offset by the camera's yaw.
            float targetAngle = Mathf.Atan2(moveVector.x, moveVector.z) * Mathf.Rad2Deg + cam.eulerAngles.y;
            float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, targetAngle, ref turnsmoothVelocity, turnsmoothTime);

            transform.rotation = Quaternion.Euler(0f, angle, 0f);

            Vector3 moveDirection = Quaternion.Euler(0f, targetAngle, 0f) * Vector3.forward;
            // Travel follows targetAngle rather than the smoothed angle, so direction changes at
            // once while the body turns gradually.
            _CharacterController.Move(moveDirection.normalized * velocity * Time.deltaTime);
        }
    }

    void Jumping()
    {
        if (!_CharacterController.isGrounded)
        {
            gravity.y -= gravityScale * Time.deltaTime;
        }
        else
        {
            // A small downward pull keeps the controller in ground contact, and a jump starting at
            // 6 loses 9.8 per second, so it peaks after about 0.6 s.
            gravity.y = -gravityScale * Time.deltaTime;
            Jump = false;

        }

        if (_CharacterController.isGrounded && Input.GetKey(KeyCode.Space))
        {
            gravity.y = JumpForce;
            Jump = true;
        }
        _CharacterController.Move(gravity * Time.deltaTime);
    }

    void Crouch()
    {
        if (Input.GetKey(KeyCode.C) && (horizontal != 0 || vertical != 0))
        {
            crouchWalking = true;
        }
        else if (Input.GetKey(KeyCode.C) == false || horizontal == 0 || vertical == 0)
        {
            crouchWalking = false;
        }
    }
}
