using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Effects: pooled hit and coin bursts, and one effect for each boss power.
/// </summary>
public class ParticlePool : MonoBehaviour
{
    public static ParticlePool Instance;

    public GameObject shield;
    public GameObject scale;
    public GameObject satellite;
    public GameObject slow;

    private List<GameObject> pool = new List<GameObject>();
    private bool coinsExtra;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Returns an inactive effect of that type and index at position, reusing one that has ended.
    /// Type 2 is the coin burst, doubled or plain as SetCoinsExtra chose. The caller activates it.
    /// </summary>
    public GameObject GetPooledObject(Vector3 position, int type, int index)
    {
        string effectName = type == 2 ? (coinsExtra ? "CoinsExtra" : "Coins") : "Effect" + type + "_" + index;
        GameObject effect = pool.Find(o => !o.activeSelf && o.name == effectName);
        if (effect == null)
        {
            effect = new GameObject(effectName);
            effect.transform.parent = transform;
            effect.SetActive(false);
            pool.Add(effect);
        }
        effect.transform.position = position;
        return effect;
    }

    public void SetCoinsExtra(bool extra)
    {
        coinsExtra = extra;
    }

    public void Shield(Vector3 position)
    {
        Show(shield, position);
    }

    public void Scale(Vector3 position)
    {
        Show(scale, position);
    }

    public void Satellite(Vector3 position)
    {
        Show(satellite, position);
    }

    public void Slow(Vector3 position)
    {
        Show(slow, position);
    }

    public void ReleaseShield()
    {
        shield.SetActive(false);
    }

    public void ReleaseScale()
    {
        scale.SetActive(false);
    }

    public void ReleaseSatellite()
    {
        satellite.SetActive(false);
    }

    public void ReleaseSlow()
    {
        slow.SetActive(false);
    }

    private void Show(GameObject effect, Vector3 position)
    {
        effect.transform.position = position;
        effect.SetActive(true);
    }
}
