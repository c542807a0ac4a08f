/*
 * At start, scatters prefab copies on rings of the set radius, spaced by gap along world z, over a
 * span equal to the mesh's height. Start walks the ring centres, and SpawnPrefab places and turns
 * each copy at the point GetPos gives.
 */
using UnityEngine;

public class SpawnAround1 : MonoBehaviour
{
    [SerializeField] private GameObject prefab;

    [SerializeField] private float radius = 0.5f;
    [SerializeField] private float angle = 45f;
    [SerializeField] private float gap = 1f;
    // Start is called before the first frame update
    void Start()
    {
        var _meshBounds = GetComponent<MeshFilter>().mesh.bounds;

        print( "Bounds: "+ (_meshBounds.size.y / 2));
        print("transform.position.z: " + transform.position.z);
        print("transfo: " + (transform.position.z - (_meshBounds.size.y / 2)));
        // The span uses the local mesh height but runs along world z: height 4, z 10 and gap 1
        // give copies at 8, 9, 10 and 11.
        var center = new Vector3(transform.position.x, transform.position.y , transform.position.z - (_meshBounds.size.y / 2));
        
        var _until = transform.position.z +( _meshBounds.size.y / 2);
        // A gap of zero or less never ends this loop.
        while (center.z < _until)
        {
            SpawnPrefab(prefab, center, UnityEngine.Random.Range(0, 360));
            center = new Vector3(center.x, center.y , center.z + gap);
            
        }
    }

    public void SpawnPrefab(GameObject HurdlePrefab, Vector3 center, float _angle)
    {
        var _spawnedPrefab = Instantiate(HurdlePrefab);
        _spawnedPrefab.transform.position = GetPos(center, _angle);
        // Turns the copy's up axis to point out from the ring centre.
        _spawnedPrefab.transform.rotation = Quaternion.FromToRotation(Vector3.up, _spawnedPrefab.transform.position - center);
    }
    private Vector3 GetPos(Vector3 center, float _angle)
    {
        float _posZ = center.z;
        // The ring lies in the xy plane: angle 0 is above the centre, 90 toward +x.
        float _posX = center.x + radius * Mathf.Sin(_angle * Mathf.Deg2Rad);
        float _posY = center.y + radius * Mathf.Cos(_angle * Mathf.Deg2Rad);
        return new Vector3(_posX, _posY, _posZ);
    }

    
}
