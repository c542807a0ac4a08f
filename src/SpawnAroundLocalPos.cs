/*
 * At start, makes prefab copies as children of this object on rings of the set radius, stepping by
 * gap along local y across the mesh's height. All positions are local, so the copies follow the
 * parent.
 */
using UnityEngine;

public class SpawnAroundLocalPos : MonoBehaviour
{
    [SerializeField] private GameObject prefab;

    [SerializeField] private float radius = 0.5f;
    [SerializeField] private float angle = 45f;
    [SerializeField] private float gap = 1f;
    // Start is called before the first frame update
    void Start()
    {
        var _meshBounds = GetComponent<MeshFilter>().mesh.bounds;
                
        // Starts half the mesh height below the pivot, in this object's own space.
        var center = new Vector3(0, - (_meshBounds.size.y / 2), 0 );
        
        // Height 2 and gap 1 give rings at -1 and 0 only, because the top bound is excluded.
        var _until = (_meshBounds.size.y / 2);
        
        while (center.y < _until)
        {
            // Both bounds are ints, so the angle is a whole degree from 0 to 359.
            SpawnPrefab(prefab, center, UnityEngine.Random.Range(0, 360));
            center = new Vector3(center.x, center.y + gap, center.z);
            
        }
    }

    public void SpawnPrefab(GameObject HurdlePrefab, Vector3 center, float _angle)
    {
        var _spawnedPrefab = Instantiate(HurdlePrefab, transform);       
        _spawnedPrefab.transform.localPosition = GetPos(center, _angle);
        // Tilts the copy's up axis sideways, out from the ring centre.
        _spawnedPrefab.transform.localRotation = Quaternion.FromToRotation(Vector3.up, _spawnedPrefab.transform.localPosition - center);
    }
    private Vector3 GetPos(Vector3 center, float _angle)
    {
        // The ring lies in the local xz plane: angle 0 points to +z, 90 to +x.
        float _posZ = center.z + radius * Mathf.Cos(_angle * Mathf.Deg2Rad);
        float _posX = center.x + radius * Mathf.Sin(_angle * Mathf.Deg2Rad);
        float _posY = center.y ;
        return new Vector3(_posX, _posY, _posZ);
    }

}
