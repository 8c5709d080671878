/*
 * Copies the sibling PlayerMovement component's state into Animator bools every frame, reading its
 * moveVector, Jump and crouchWalking, and also sets its velocity: 5 while crouch-walking,
 * otherwise 10.
 */
using UnityEngine;

public partial class PlayerAnimation : MonoBehaviour
{
    Animator _anim;
    PlayerMovement _PlayerMovement;

    void Start()
    {
        _anim = GetComponent<Animator>();
        _PlayerMovement = GetComponent<PlayerMovement>();
    }

    
    void Update()
    {
        Run();
        Jump();
        Crouch();
    }

    void Run()
    {
        // IsRunning is true when either horizontal component of the movement vector is nonzero.
        if (_PlayerMovement.moveVector.z != 0 || _PlayerMovement.moveVector.x != 0)
        {
            _anim.SetBool("IsRunning", true);  
        }
        if (_PlayerMovement.moveVector.z == 0 && _PlayerMovement.moveVector.x == 0)
        {
            _anim.SetBool("IsRunning", false);
        }
    }

    void Jump()
    {
        if (_PlayerMovement.Jump)
        {
            _anim.SetBool("IsJumping", true);
        }
        else _anim.SetBool("IsJumping", false);
    }

    void Crouch()
    {
        if (Input.GetKey(KeyCode.C))
        {
            _anim.SetBool("Crouched", true);
        }
        else _anim.SetBool("Crouched", false);

        // Because velocity is set here every frame, any inspector value for
        // PlayerMovement.velocity is replaced by these two constants.
        if (Input.GetKey(KeyCode.C) && _PlayerMovement.crouchWalking)
        {
            _anim.SetBool("CrouchedWalking", true);
            _PlayerMovement.velocity = 5f;
        }
        else 
        {
            _anim.SetBool("CrouchedWalking", false);
            _PlayerMovement.velocity = 10f;
        }
    }


    
}
