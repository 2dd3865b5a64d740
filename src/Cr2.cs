/*
 * Persists a one-time crystal pickup under PlayerPrefs key crys2: a stored 1 at start, or the
 * first Player touch, destroys this object and the one named Crystal.
 */
using UnityEngine;
public class Cr2 : MonoBehaviour {
    public int crys2;
    void Start(){
        crys2 = PlayerPrefs.GetInt("crys2");
        if(crys2==1){
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
        }
    }
    void OnTriggerEnter (Collider other) {
        if (other.collider.tag == "Player" && crys2==0) {
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
            crys2 = 1;
            PlayerPrefs.SetInt("crys2",crys2);  
        }
    }
}
