/*
 * Drives an enemy Animator through bool parameters. Action1, Hit and Die raise flags, and Update
 * lowers Attack2 and Hit again, so those play once. _animator is assigned from outside before use.
 */
using UnityEngine;

public class EnemyActionScript : MonoBehaviour {
    public Animator _animator;
	// Use this for initialization
	void Start () {
        
	}
    public void InitAnim()
    {
        _animator.SetBool("Attack1", false);
        _animator.SetBool("Attack2", false);
    }
	// Update is called once per frame
	void Update () {
        AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
        // A normalizedTime above 1.0 means the state has played past its first full cycle.
        if (stateInfo.IsName("Base Layer.attack2") && stateInfo.normalizedTime > 1.0f)
        {
            _animator.SetBool("Attack2", false);
        }
        if (stateInfo.IsName("Base Layer.hit") && stateInfo.normalizedTime > 1.0f)
        {
            _animator.SetBool("Hit", false);
        }
    }
    public void Action1()
    {
        _animator.SetBool("Attack2", true);
    }
    public void Hit()
    {
        _animator.SetBool("Hit", true);
    }
    public void Die()
    {
        _animator.SetBool("Die", true);
    }

}
