/*
 * Requests an ad through SDKManager at the one Unity lifecycle point chosen by m_type, each time
 * with first argument 2 and slot m_ADIndex. In UPDATE mode it repeats every m_ADTime seconds.
 */
using UnityEngine;

public class LifeShowAD : MonoBehaviour
{
    [SerializeField]
    public LifeType m_type;
    [SerializeField]
    public float m_ADTime; 
    [SerializeField]
    public int m_ADIndex;

    private float CountTime;

    private void Awake()
    {
        // Set here so the first UPDATE-mode request comes m_ADTime seconds after Awake.
        CountTime = m_ADTime;
        if(m_type == LifeType.AWAKE)
        {
            SDKManager.GetInstance().AdShowRequest_Unity(2, m_ADIndex);            
        }
    }

    private void OnEnable()
    {
        if(m_type == LifeType.ONENABLE)
        {
            SDKManager.GetInstance().AdShowRequest_Unity(2, m_ADIndex);
        }
    }

    private void Start()
    {
        if (m_type == LifeType.START)
        {
            SDKManager.GetInstance().AdShowRequest_Unity(2, m_ADIndex);
        }
    }

    private void Update()
    {
        if (m_type == LifeType.UPDATE)
        {
            CountTime -= Time.deltaTime;
            if(CountTime <= 0)
            {
                SDKManager.GetInstance().AdShowRequest_Unity(2, m_ADIndex);
                // Reset to the full interval, dropping leftover frame time; an m_ADTime of 0 or
                // less requests every frame.
                CountTime = m_ADTime;
            }
        }
    }

    private void OnDisable()
    {
        if (m_type == LifeType.ONDISABLE)
        {
            SDKManager.GetInstance().AdShowRequest_Unity(2, m_ADIndex);
        }
    }

    private void OnDestroy()
    {
        if (m_type == LifeType.ONDESTROY)
        {
            SDKManager.GetInstance().AdShowRequest_Unity(2, m_ADIndex);
        }
    }
}
