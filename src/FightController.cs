/*
 * Spawns the scene prefab scList[scIndex] and the enemy prefab enemyList[enemyIndex] under their
 * roots at Start. It hands the enemy's Animator to the EnemyActionScript on enemyRoot, and the
 * Enemy* methods forward to that script. ChangeEnemy and CreateEnemy clear enemyRoot's children
 * and instantiate enemyList[id]. They then hide every direct child except "Root_jnt", show the
 * child whose index is stored under PlayerPrefs key "FightController", and rebind the animator.
 * Indexes are checked only against the upper bound.
 */
using UnityEngine;

public class FightController : MonoBehaviour
{
    public GameObject[] scList;
    public GameObject[] enemyList;
    public int scIndex;
    public int enemyIndex;

    public Transform scRoot;
    public Transform enemyRoot;
    /// <summary>
    /// The script sits on enemyRoot itself, so clearing enemyRoot's children keeps it; only its
    /// _animator is replaced.
    /// </summary>
    private EnemyActionScript _enemy;
    // Use this for initialization
    void Start()
    {
        _enemy = enemyRoot.GetComponent<EnemyActionScript>();
        if (scIndex < scList.Length)
        {
            GameObject sc = Instantiate(scList[scIndex]);
            sc.transform.SetParent(scRoot);
            sc.transform.localPosition = Vector3.zero;
            sc.transform.localScale = Vector3.one;
        }
        if (enemyIndex < enemyList.Length)
        {
            GameObject enemy = Instantiate(enemyList[enemyIndex]);
            enemy.transform.SetParent(enemyRoot);
            enemy.transform.localPosition = Vector3.zero;
            enemy.transform.localScale = Vector3.one;

            _enemy._animator = enemy.GetComponent<Animator>();
            _enemy.InitAnim();
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void EnemyAction()
    {
        _enemy.Action1();
    }
    public void EnemyHit()
    {
        _enemy.Hit();
    }
    public void EnemyDie()
    {
        _enemy.Die();
    }
    public void ChangeEnemy(int id)
    {
        if (id < enemyList.Length)
        {
            foreach (Transform esl in enemyRoot.transform)
            {
                // Destroy takes effect at the end of the frame, so removing children while
                // iterating over them here does not disturb the loop.
                GameObject.Destroy(esl.gameObject);
            }
            enemyIndex = id;
            GameObject enemy = Instantiate(enemyList[enemyIndex]);
            enemy.transform.SetParent(enemyRoot);
            enemy.transform.localPosition = Vector3.zero;
            enemy.transform.localPosition = new Vector3( 0 ,0 ,0);
            enemy.transform.localScale = Vector3.one;

            foreach (Transform child in enemy.transform)
            {
                if (child.name != "Root_jnt")
                {
                    child.gameObject.SetActive(false);
                }

            }
            // GetInt returns 0 when the key is absent, so the first child is shown by default; a
            // stored 2 re-enables child index 2.
            enemy.transform.GetChild(PlayerPrefs.GetInt("FightController")).gameObject.SetActive(true);
            _enemy._animator = enemy.GetComponent<Animator>();
            _enemy.InitAnim();
        }
    }
    public GameObject CreateEnemy(int id)
    {
        Debug.LogError("CreateEnemy id==" + id);
        if (id < enemyList.Length)
        {
            foreach (Transform esl in enemyRoot.transform)
            {
                GameObject.Destroy(esl.gameObject);
            }
            enemyIndex = id;
            // Unlike ChangeEnemy, the instance is not parented to enemyRoot; it is returned for
            // the caller to place, or null when id is out of range.
            GameObject enemy = Instantiate(enemyList[enemyIndex]);
            Debug.LogError("CreateEnemy e==" + enemy.name);
            foreach (Transform child in enemy.transform)
            {
                if (child.name != "Root_jnt")
                {
                    child.gameObject.SetActive(false);
                }

            }
            enemy.transform.GetChild(PlayerPrefs.GetInt("FightController")).gameObject.SetActive(true);
            _enemy._animator = enemy.GetComponent<Animator>();
            _enemy.InitAnim();
            return enemy;
        }
        Debug.LogError("id  enemyList.Length" + enemyList.Length);
        return null;
    }
    public void choiceEnemy(int index)
    {
    }
    public void TestChangeEnemy()
    {
        ChangeEnemy(0);
    }
}
