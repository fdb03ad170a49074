/*
 * Shatters this object when an object tagged bullet hits it. SplitMesh turns every triangle of its
 * mesh into a small physics fragment thrown outward, hides the original, runs a short slow motion
 * and then destroys the original.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stoneDestructor : MonoBehaviour
{
    float adjustScale;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnCollisionEnter(Collision coll)
    {
        Debug.Log("coll collider tag : " + coll.gameObject.tag);

        if (coll.gameObject.tag == "bullet")
        {
            //only if collision is with bullet
            StartCoroutine(SplitMesh());
        }
    }

    public IEnumerator SplitMesh()
    {

        MeshFilter MF = GetComponent<MeshFilter>();
        MeshRenderer MR = GetComponent<MeshRenderer>();

        Mesh M = MF.mesh;
        Vector3[] verts = M.vertices;
        Vector3[] normals = M.normals;


        Vector2[] uvs = M.uv;
        // Submesh order matches the renderer's materials, so MR.materials needs at least
        // subMeshCount entries.
        for (int submesh = 0; submesh < M.subMeshCount; submesh++)
        {



            int[] indices = M.GetTriangles(submesh);

            // Indices come in threes, one triangle each; a 12-triangle submesh yields 12
            // fragments, named Triangle 0 to Triangle 11 within each submesh.
            for (int i = 0; i < indices.Length; i += 3)
            {

                Vector3[] nverts = new Vector3[3];
                Vector3[] nnormals = new Vector3[3];


                Vector2[] nuvs = new Vector2[3];

                for (int n = 0; n < 3; n++)
                {

                    int index = indices[i + n];
                    nverts[n] = verts[index];

                    // Normals and UVs are read with the vertex index, so the mesh must supply both
                    // for every vertex.
                    nuvs[n] = uvs[index];
                    nnormals[n] = normals[index];


                }

                Mesh mesh1 = new Mesh();

                mesh1.vertices = nverts;
                mesh1.normals = nnormals;

                mesh1.uv = nuvs;
                //whatever we're creating here, needs to be counter-clockwise or it'll be deleted by the gpu backface culling
                mesh1.triangles = new int[] { 0, 1, 2, 2, 1, 0 };

                GameObject go = new GameObject("Triangle " + (i / 3));
                go.transform.position = transform.position;
                go.transform.rotation = transform.rotation;

                // Fragments are shrunk to 1/900 of the stone's scale; a scale of 9 gives 0.01.
                go.transform.localScale = transform.localScale / 900;


                go.AddComponent<MeshRenderer>().material = MR.materials[submesh];
                go.AddComponent<MeshFilter>().mesh = mesh1;

                go.AddComponent<BoxCollider>();


                // Applies a force of 20 from the stone's centre with a radius of 10; the
                // BoxCollider added above fits itself to the fragment mesh.
                go.AddComponent<Rigidbody>().AddExplosionForce(20, transform.position, 10);


                // Each fragment is removed after a random 5 to 10 seconds.
                Destroy(go, 5.0f + Random.Range(0.0f, 5.0f));




            }


        }

        MR.enabled = false;
        // Slow motion: the 0.8 s wait below counts scaled time, so it lasts about 4 real seconds
        // before normal speed returns.
        Time.timeScale = 0.2f;

        yield return new WaitForSeconds(0.8f);

        Time.timeScale = 1;
        Destroy(this.gameObject);
    }

    void OnMouseDown()
    {

    }

}
