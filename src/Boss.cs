/*
 * Moves a boss sideways toward a target x while it spins, and runs one timed skill chosen by
 * bossId. Each skill waits its cooldown, turns on, stays on for a set time, then turns off and
 * restarts the cooldown. While a skill is on, Update reports its progress to the UICtrl buff on
 * "Canvas" every frame and starts or releases its ParticlePool effect. Init supplies the id and
 * target x, and Start records the base scales and starts every timer. EnemyBossHurt handles hits,
 * and the Set* methods let other code force a skill's flag and restart its cooldown.
 */
using DG.Tweening;
using UnityEngine;

public class Boss : MonoBehaviour
{
    /// <summary>
    /// Update adds this to x once per frame with no deltaTime, so the distance per second follows
    /// the frame rate.
    /// </summary>
    float speed = 0.3f;
    /// <summary>
    /// This is the selected tank object; the Emitter used for slowing is found on its parent.
    /// </summary>
    GameObject emitter;
    float targetPosX;

    /// <summary>
    /// scale and carScale are the base sizes of the boss and the tank; currScale and currCarScale
    /// are the sizes that should apply right now.
    /// </summary>
    Vector3 scale;
    Vector3 currScale;
    Vector3 carScale;
    Vector3 currCarScale;
    int bossId;
    /// <summary>
    /// Each flag marks one skill as active; Update only drives the flag that matches bossId.
    /// </summary>
    bool protecting, moving, scaling, carScaling, satelliting, slowing;
    /// <summary>
    /// The *TimeCount fields mark when a cooldown began, and the matching *Time fields mark when
    /// the active phase began.
    /// </summary>
    float protectTimeCount, protectingTime;
    float moveTimeCount;
    float scaleTimeCount;
    float carScalingTimeCount;
    float satelliteTimeCount;
    float slowTimeCount;
    float scalingTime,carScalingTime,satelliteTime,slowTime;

    // Use this for initialization
    void Start()
    {
        // Start needs an object named "Character" with an Emitter that already has a tank
        // selected.
        emitter = GameObject.Find("Character").GetComponent<Emitter>().GetSelectedTank();

        scale = transform.localScale;
        currScale = scale;
        carScale = emitter.transform.localScale;
        currCarScale = carScale;

        // Every cooldown is measured from Start, so the first skill fires cd seconds after the
        // boss appears.
        protectTimeCount = Time.time;
        moveTimeCount = Time.time;
        scaleTimeCount  = Time.time;
        carScalingTimeCount = Time.time;
        satelliteTimeCount = Time.time;
        slowTimeCount = Time.time;
    }

    /// <summary>
    /// Until this is called, bossId stays 0 (the shield skill) and the target x stays 0.
    /// </summary>
    public void Init(int id, float tPosX)
    {
        bossId = id;
        targetPosX = tPosX;
    }

    void Update()
    {
        // Spins the boss 2 degrees about y each frame.
        transform.localEulerAngles += new Vector3(0f, 2, 0);
        Vector3 tempPos = transform.position;
        // The step is clamped so x lands exactly on the target, e.g. x 1.0, target 1.2, speed 0.3
        // gives 1.3, which is clamped to 1.2, and after that neither branch runs.
        if (transform.position.x < targetPosX)
        {
            tempPos.x += speed;
            if (tempPos.x > targetPosX)
            {
                tempPos.x = targetPosX;
            }
            transform.position = tempPos;
        }
        else if (transform.position.x > targetPosX)
        {
            tempPos.x -= speed;
            if (tempPos.x < targetPosX)
            {
                tempPos.x = targetPosX;
            }
            transform.position = tempPos;
        }

        if (bossId == 0)
        {
            if (!protecting)
            {
                // Shield skill: after cd seconds the boss is shielded for param1 seconds, and
                // EnemyBossHurt ignores hits during that time.
                if (Time.time - protectTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    ParticlePool.Instance.Shield(transform.position);
                    protecting = true;
                    protectingTime = Time.time;
                    GameObject.Find("Canvas").GetComponent<UICtrl>().CreateBuff(BuffType.PROTECT);
                }
            }
            else
            {
                // Progress runs from 0 to 1, e.g. with param1 5, two seconds in sends 0.4.
                GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.PROTECT, (Time.time - protectingTime) / DataCtrl.Instance.bossConfigs[bossId].param1);
                if (Time.time - protectingTime > DataCtrl.Instance.bossConfigs[bossId].param1)
                {
                    ParticlePool.Instance.ReleaseShield();
                    protecting = false;
                    protectTimeCount = Time.time;
                    // Sending 1 marks the buff as finished.
                    GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.PROTECT, 1);
                }
            }
        }
        else if (bossId == 1)
        {
            if (!moving)
            {
                if (Time.time - moveTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    moving = true;
                    // Unlike the other skills, the cooldown restarts when the skill activates, so
                    // when moving clears after cd seconds the check already passes and the dash
                    // starts again on the next frame.
                    moveTimeCount = Time.time;
                    GameObject.Find("Canvas").GetComponent<UICtrl>().CreateBuff(BuffType.MOVE);
                    Sequence move = DOTween.Sequence();
                    // Four DOMoveX tweens of param1 seconds each: out to a random screen edge,
                    // back to 0, out to another random edge, back to 0. Random.Range(-10, 10)
                    // returns an int from -10 to 9, so each side has a 10 in 20 chance.
                    move.Append(transform.DOMoveX((Random.Range(-10, 10) < 0 ? -1 : 1) * UtilsCtrl.Instance.screenEdge.width, DataCtrl.Instance.bossConfigs[bossId].param1))
                        .Append(transform.DOMoveX(0, DataCtrl.Instance.bossConfigs[bossId].param1))
                        .Append(transform.DOMoveX((Random.Range(-10, 10) < 0 ? -1 : 1) * UtilsCtrl.Instance.screenEdge.width, DataCtrl.Instance.bossConfigs[bossId].param1))
                        .Append(transform.DOMoveX(0, DataCtrl.Instance.bossConfigs[bossId].param1));
                }
            }
            else
            {
                GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.MOVE, (Time.time - moveTimeCount) / DataCtrl.Instance.bossConfigs[bossId].cd);
                if (Time.time - moveTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    moving = false;
                    GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.MOVE, 1);
                }
            }
        }
        else if (bossId == 3)
        {
            if (!scaling)
            {
                if (Time.time - scaleTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    // Shrink skill: the boss is scaled by param1 for param2 seconds; e.g. param1
                    // 0.5 halves it.
                    currScale = scale * DataCtrl.Instance.bossConfigs[bossId].param1;
                    transform.DOScale(currScale, 0.05f);
                    scaling = true;
                    scalingTime = Time.time;
                    GameObject.Find("Canvas").GetComponent<UICtrl>().CreateBuff(BuffType.SMALL);
                }
            }
            else
            {
                GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.SMALL, (Time.time - scalingTime) / DataCtrl.Instance.bossConfigs[bossId].param2);
                if (Time.time - scalingTime > DataCtrl.Instance.bossConfigs[bossId].param2)
                {
                    currScale = scale;
                    transform.DOScale(currScale, 0.05f);
                    scaling = false;
                    scaleTimeCount = Time.time;
                    GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.SMALL, 1);
                }
            }
        }
        else if (bossId == 4)
        {
            if (!carScaling)
            {
                if (Time.time - carScalingTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    // Enlarge skill: the player's tank is scaled by param1 from its base size for
                    // param2 seconds.
                    currCarScale = carScale * DataCtrl.Instance.bossConfigs[bossId].param1;
                    emitter.transform.DOScale(currCarScale, 0.05f);
                    carScaling = true;
                    carScalingTime = Time.time;
                    ParticlePool.Instance.Scale(transform.position);
                    GameObject.Find("Canvas").GetComponent<UICtrl>().CreateBuff(BuffType.BIG);
                }
            }
            else
            {
                GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.BIG, (Time.time - carScalingTime) / DataCtrl.Instance.bossConfigs[bossId].param2);
                if (Time.time - carScalingTime > DataCtrl.Instance.bossConfigs[bossId].param2)
                {
                    currCarScale = carScale;
                    emitter.transform.DOScale(currCarScale, 0.05f);
                    carScaling = false;
                    carScalingTimeCount = Time.time;
                    ParticlePool.Instance.ReleaseScale();
                    GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.BIG, 1);
                }
            }
        }
        else if (bossId == 5)
        {
            if (!satelliting)
            {
                if (Time.time - satelliteTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    // The satellite lasts param1 + param2 seconds, and the progress is measured
                    // against that sum.
                    GameObject.Find("BossObject").GetComponent<BossCtrl>().CreateSatellite();
                    satelliting = true;
                    satelliteTime = Time.time;
                    ParticlePool.Instance.Satellite(transform.position);
                    GameObject.Find("Canvas").GetComponent<UICtrl>().CreateBuff(BuffType.SATELLITE);
                }
            }
            else
            {
                GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.SATELLITE, (Time.time - satelliteTime) / (DataCtrl.Instance.bossConfigs[bossId].param1 + DataCtrl.Instance.bossConfigs[bossId].param2));
                if (Time.time - satelliteTime > DataCtrl.Instance.bossConfigs[bossId].param1 + DataCtrl.Instance.bossConfigs[bossId].param2)
                {
                    GameObject.Find("BossObject").GetComponent<BossCtrl>().DestorySatellite();
                    satelliting = false;
                    satelliteTimeCount = Time.time;
                    ParticlePool.Instance.ReleaseSatellite();
                    GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.SATELLITE, 1);
                }
            }
        }
        else if (bossId == 6)
        {
            if (!slowing)
            {
                if (Time.time - slowTimeCount > DataCtrl.Instance.bossConfigs[bossId].cd)
                {
                    // Slow skill: applies param1 as the speed scale on the tank's parent Emitter
                    // for param2 seconds.
                    emitter.transform.parent.GetComponent<Emitter>().SetSpeedScale(DataCtrl.Instance.bossConfigs[bossId].param1);
                    slowing = true;
                    slowTime = Time.time;
                    ParticlePool.Instance.Slow(transform.position);
                    GameObject.Find("Canvas").GetComponent<UICtrl>().CreateBuff(BuffType.SLOW);

                }
            }
            else
            {
                GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.SLOW, (Time.time - slowTime) / DataCtrl.Instance.bossConfigs[bossId].param2);
                if (Time.time - slowTime > DataCtrl.Instance.bossConfigs[bossId].param2)
                {
                    emitter.transform.parent.GetComponent<Emitter>().ResetSpeedScale();
                    slowing = false;
                    slowTimeCount = Time.time;
                    ParticlePool.Instance.ReleaseSlow();
                    GameObject.Find("Canvas").GetComponent<UICtrl>().UpdateBuff(BuffType.SLOW, 1);
                }
            }
        }
    }

    public void EnemyBossHurt(float hurt,Vector3 otherPos)
    {
        // A shielded boss takes no damage and plays no sound or effect.
        if(protecting)
        {
            return;
        }

        AudioCtrl.Instance.PlaySfx(AudioType.IMPACKSTONE);
        // The punch only plays when no tween is running on this transform, which includes the dash
        // moves. The scale is snapped to currScale first, so the punch starts from the size that
        // applies now.
        if (!DOTween.IsTweening(transform, false))
        {

            transform.localScale = currScale;
            Sequence startSequence = DOTween.Sequence();
            // Grows by 10% over 0.02 s, then returns to size over 0.02 s.
            startSequence.Append(transform.DOScale(currScale * 1.1f, 0.02f))
            .Append(transform.DOScale(currScale, 0.02f));
            startSequence.Play();
        }
        GameObject tempHurt = ParticlePool.Instance.GetPooledObject(otherPos, 1, 2);
        Vector3 temp = tempHurt.transform.eulerAngles;
        // Turns the hit effect about z to the angle between the boss and the hit point.
        temp.z = UtilsCtrl.Instance.GetAngle(transform.position, otherPos);
        tempHurt.transform.eulerAngles = temp;
        tempHurt.SetActive(true);
        // BossCtrl on "BossObject" applies the actual damage.
        GameObject.Find("BossObject").GetComponent<BossCtrl>().BossHurt(hurt);
    }

    /// <summary>
    /// Changes only the flag and the cooldown start; the shield effect and the UI buff are left as
    /// they are.
    /// </summary>
    public void SetShield(bool protect)
    {
        protecting = protect;
        protectTimeCount = Time.time;
    }

    /// <summary>
    /// Always puts the tank back to its base size, whatever the argument, and then sets the flag.
    /// </summary>
    public void SetScaled(bool scale)
    {
        currCarScale = carScale;
        emitter.transform.DOScale(currCarScale, 0.05f);
        carScaling = scale;
        carScalingTimeCount = Time.time;
    }

    /// <summary>
    /// Always resets the emitter's speed scale, whatever the argument.
    /// </summary>
    public void SetSlowed(bool slow)
    {
        emitter.transform.parent.GetComponent<Emitter>().ResetSpeedScale();
        slowing = slow;
        slowTimeCount = Time.time;
    }
}
