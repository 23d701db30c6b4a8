/*
 * Puts this object's skinned mesh into the sorting layer named in LayerName at startup.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour
{
    public string LayerName;

    void Start()
    {
        GetComponent<SkinnedMeshRenderer>().sortingLayerName = LayerName;
    }

    void Update()
    {

    }
}
