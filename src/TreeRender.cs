/*
 * Holds only empty Unity callbacks and an empty RenderOn method.
 */
using UnityEngine;

public class TreeRender : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
    }

    void RenderOn()
    {

    }
}
