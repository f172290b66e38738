/*
 * Starts the grandparent's PathFollow when this renderer first becomes visible, and destroys the
 * grandparent once it leaves view after that.
 */
using UnityEngine;

public class EnablePathFollow : MonoBehaviour
{
    bool Once = false;
    void Update()
    {

    }
    void OnBecameVisible()
    {
        transform.parent.parent.GetComponent<PathFollow>().enabled=true ;
        Once = true;
    }
    void OnBecameInvisible()
    {
        if (Once)
        {
            Destroy(transform.parent.parent.gameObject);
        }
    }
}
