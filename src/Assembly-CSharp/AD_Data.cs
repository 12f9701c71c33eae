/*
 * Serializable ad data: AD_Data holds a list of AD_Item entries, each with a four-slot ADID array
 * and an OPENID.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AD_Data
{
    [SerializeField]
    public List<AD_Item> m_Data;

    private AD_Data()
    {
        m_Data = new List<AD_Item>();
    }
}
[System.Serializable]
public class AD_Item
{
    public string[] ADID;
    public string OPENID;

    private AD_Item()
    {
        ADID = new string[4];
    }
}
