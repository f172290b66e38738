using UnityEngine;

/// <summary>
/// Moves a traffic car along its path's points at Speed units a second while enabled, and stops at
/// the last point.
/// </summary>
public class PathFollow : MonoBehaviour {

    public Transform[] Path;
    public float Speed = 10f;
    int CurrentPoint;

    void Update()
    {
        if (CurrentPoint < Path.Length)
        {
            transform.position = Vector3.MoveTowards(transform.position, Path[CurrentPoint].position, Speed * Time.deltaTime);
            if (transform.position == Path[CurrentPoint].position)
            {
                CurrentPoint++;
            }
        }
    }
}
