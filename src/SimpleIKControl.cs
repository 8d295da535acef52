/*
 * Drives Animator inverse kinematics for both hands and both feet on each IK pass, pulling each
 * limb toward an assigned target transform with separate position and rotation weights. Targets
 * can be swapped at runtime through the four setters. IK_ON chooses between applying the
 * configured weights and setting all eight weights to zero. The Animator is cached in Start, so no
 * IK is set before then.
 */
using UnityEngine;
// This script sets the IK positions and rotations of the hands and feet to match the assigned transforms.


[RequireComponent(typeof(Animator))]
public class SimpleIKControl : MonoBehaviour {
	private Animator animator;

	/// <summary>
	/// Rotation weights default to 0, so targets move limbs by position only until these are
	/// raised; the position weights below default to 1.
	/// </summary>
	[Range(0.0f, 1.0f)]
	public float leftHandRotWeight;
	[Range(0.0f, 1.0f)]
	public float rightHandRotWeight;
	[Range(0.0f, 1.0f)]
	public float leftFootRotWeight;
	[Range(0.0f, 1.0f)]
	public float rightFootRotWeight;

	public Transform leftHandIKPos;
	public Transform rightHandIKPos;
	public Transform leftFootIKPos;
	public Transform rightFootIKPos;

	[Range(0.0f, 1.0f)]
	public float leftHandPosWeight = 1f;
	[Range(0.0f, 1.0f)]
	public float rightHandPosWeight = 1f;
	[Range(0.0f, 1.0f)]
	public float leftFootPosWeight = 1f;
	[Range(0.0f, 1.0f)]
	public float rightFootPosWeight = 1f;
	public bool IK_ON = true;

	void Start ()
	{
		animator = GetComponent<Animator>();
	}

	//a callback for calculating IK
	void OnAnimatorIK() 
	{
		if(animator) 
		{
			// With IK_ON, each limb gets its inspector weights, and its goal follows its target
			// only when one is assigned; a missing target skips that limb's goal but not the
			// others.
			if (IK_ON){
				animator.SetIKPositionWeight( AvatarIKGoal.LeftHand, leftHandPosWeight );
				animator.SetIKRotationWeight( AvatarIKGoal.LeftHand,leftHandRotWeight );

				if(leftHandIKPos!=null)
				{
					animator.SetIKPosition( AvatarIKGoal.LeftHand,leftHandIKPos.position );
					animator.SetIKRotation( AvatarIKGoal.LeftHand,leftHandIKPos.rotation );
				}

				animator.SetIKPositionWeight( AvatarIKGoal.RightHand, rightHandPosWeight );
				animator.SetIKRotationWeight( AvatarIKGoal.RightHand, rightHandRotWeight );

				if(rightHandIKPos!=null)
				{
					animator.SetIKPosition( AvatarIKGoal.RightHand,rightHandIKPos.position );
					animator.SetIKRotation( AvatarIKGoal.RightHand,rightHandIKPos.rotation );
				}   

				animator.SetIKPositionWeight( AvatarIKGoal.LeftFoot, leftFootPosWeight );
				animator.SetIKRotationWeight( AvatarIKGoal.LeftFoot,leftFootRotWeight );

				if(leftFootIKPos!=null)
				{
					animator.SetIKPosition( AvatarIKGoal.LeftFoot,leftFootIKPos.position );
					animator.SetIKRotation( AvatarIKGoal.LeftFoot,leftFootIKPos.rotation );
				}

				animator.SetIKPositionWeight( AvatarIKGoal.RightFoot, rightFootPosWeight );
				animator.SetIKRotationWeight( AvatarIKGoal.RightFoot, rightFootRotWeight );

				if(rightFootIKPos!=null)
				{
					animator.SetIKPosition( AvatarIKGoal.RightFoot,rightFootIKPos.position );
					animator.SetIKRotation( AvatarIKGoal.RightFoot,rightFootIKPos.rotation );
				}   

			} else {

				// With all weights at zero, IK leaves the animated pose unchanged while the
				// targets stay assigned, so turning IK_ON back on resumes with the same targets.
				animator.SetIKPositionWeight( AvatarIKGoal.LeftHand, 0f );
				animator.SetIKRotationWeight( AvatarIKGoal.LeftHand, 0f);

				animator.SetIKPositionWeight( AvatarIKGoal.RightHand, 0f );
				animator.SetIKRotationWeight( AvatarIKGoal.RightHand, 0f );

				animator.SetIKPositionWeight( AvatarIKGoal.LeftFoot, 0f );
				animator.SetIKRotationWeight( AvatarIKGoal.LeftFoot, 0f );

				animator.SetIKPositionWeight( AvatarIKGoal.RightFoot, 0f );
				animator.SetIKRotationWeight( AvatarIKGoal.RightFoot, 0f );
			}
		}

	}

	/// <summary>
	/// Passing null stops the left hand goal from being updated in later passes, while its weights
	/// are still applied.
	/// </summary>
	public void SetLeftHandIKTransform(Transform t){
		leftHandIKPos = t;
	}

	public void SetRightHandIKTransform(Transform t){
		rightHandIKPos = t;
	}

	public void SetLeftFootIKTransform(Transform t){
		leftFootIKPos = t;
	}

	public void SetRightFootIKTransform(Transform t){
		rightFootIKPos = t;
	}
}
