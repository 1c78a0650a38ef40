using System;
using UnityEngine.UI;
using UnityEngine;

namespace UnityStandardAssets._2D
{
    /// <summary>
    /// RequireComponent makes the editor add PlatformerCharacter2D, which Awake fetches.
    /// </summary>
    [System.Serializable]
    [RequireComponent(typeof(PlatformerCharacter2D))]
    public class Platformer2DUserControl : MonoBehaviour
    {
        //attempts logging and stuff:
        public int Attempts;
        public Text attemptsText;

        private PlatformerCharacter2D m_Character;
        private bool m_Jump;
        public GameObject SlideButton;
        private bool crouch;
        private float Slide;

        //Initalization
        private void Awake()
        {
            crouch = false;
            m_Character = GetComponent<PlatformerCharacter2D>();
        }

        //Intialization (attempts)
        void Start()
        {
            Attempts = 0;
            UpdateAttempts();
        }

        //attempts updates: counter of attempts
        public void UpdateAttempts()
        {
            attemptsText.text = "Attempts : " + Attempts.ToString();
        }

        /// <summary>
        /// The character always runs at full forward input (1). Only crouch and jump vary.
        /// </summary>
        private void FixedUpdate()
        {
            // Pass all parameters to the character control script.
            m_Character.Move(1, crouch, m_Jump);
            // Jump is a one-shot request and is cleared after each physics step.
            m_Jump = false;

            // Crouch is updated after Move, so a slide input takes effect one physics step later.
            // Slide values other than exactly 0 or 1 keep the previous crouch state.
            if (Slide == 1)
            {
                crouch = true;
            }
            if (Slide == 0)
            {
                crouch = false;
            }
        }

        public void Sliding(float slideInput)
        {
            Slide = slideInput;
        }
    }

    /// <summary>
    /// Ground check, horizontal movement and jump force for the player body.
    /// </summary>
    public class PlatformerCharacter2D : MonoBehaviour
    {
        [SerializeField] private float m_MaxSpeed = 10f;
        [SerializeField] private float m_JumpForce = 400f;
        [SerializeField] [Range(0, 1)] private float m_CrouchSpeed = .36f;

        [SerializeField] private bool m_AirControl = false;
        [SerializeField] private LayerMask m_WhatIsGround;

        //Visual effects GameObjects
        public GameObject JumpButton;


        const float k_GroundedRadius = .2f;
        private Transform m_GroundCheck;
        private bool m_Grounded;
        private Animator m_Anim;
        private Rigidbody2D m_Rigidbody2D;

        void Awake()
        {
            // A child named GroundCheck must exist, or FixedUpdate throws on its position.
            m_GroundCheck = transform.Find("GroundCheck");
            m_Anim = GetComponent<Animator>();
            m_Rigidbody2D = GetComponent<Rigidbody2D>();
        }

        public void OnTriggerEnter2D(Collider2D other)
        {
            // Projectiles that touch the player are removed.
            if (other.tag == "Projectile")
            {
                Destroy(other.gameObject);
            }
        }

        private void FixedUpdate()
        {
            m_Grounded = false;

            // The player is grounded if a circlecast to the groundcheck position hits anything designated as ground
            // This can be done using layers instead but Sample Assets will not overwrite your project settings.
            Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius, m_WhatIsGround);
            for (int i = 0; i < colliders.Length; i++)
            {
                // The player's own collider is skipped, so only other ground-layer colliders
                // count.
                if (colliders[i].gameObject != gameObject)
                    m_Grounded = true;
            }
            m_Anim.SetBool("Ground", m_Grounded);
            
            // Set the vertical animation
            m_Anim.SetFloat("vSpeed", m_Rigidbody2D.velocity.y);
        }


        public void Move(float move, bool crouch, bool jump)
        {
            // Set whether or not the character is crouching in the animator
            m_Anim.SetBool("Crouch", crouch);

            //only control the player if grounded or airControl is turned on
            if (m_Grounded || m_AirControl)
            {
                // Reduce the speed if crouching by the crouchSpeed multiplier
                move = (crouch ? move*m_CrouchSpeed : move);

                // The Speed animator parameter is set to the absolute value of the horizontal input.
                m_Anim.SetFloat("Speed", Mathf.Abs(move));

                // Move the character
                m_Rigidbody2D.velocity = new Vector2(move*m_MaxSpeed, m_Rigidbody2D.velocity.y);
            }
            // If the player is grounded and tries to jump
            if (m_Grounded)
            {
                // Add a vertical force to the player.
                if (jump && m_Anim.GetBool("Ground"))
                {
                    // Clearing both flags stops a second jump force being applied before the next
                    // ground check.
                    m_Grounded = false;
                    m_Anim.SetBool("Ground", false);
                    // The force is applied over one physics step. With mass 1 and a 0.02 s step,
                    // 400 adds 8 units/s upward.
                    m_Rigidbody2D.AddForce(new Vector2(0f, m_JumpForce));
                }
            }
        }
        
        public void JumpOnes()
        {
            // Clearing m_Grounded stops a second call adding force again before the next ground
            // check, as in Move.
            if (m_Grounded)
            {
                m_Grounded = false;
                m_Rigidbody2D.AddForce(new Vector2(0f, m_JumpForce));
            }
        }
    }
}
