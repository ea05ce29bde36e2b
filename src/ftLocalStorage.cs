/*
 * A ScriptableObject asset holding two serialized lists: modified asset paths and padding hash
 * values.
 */
using UnityEngine;
using System.Collections.Generic;

public class ftLocalStorage : ScriptableObject 
{
    [SerializeField]
    public List<string> modifiedAssetPathList = new List<string>();

    [SerializeField]
    public List<int> modifiedAssetPaddingHash = new List<int>();
}
