/*
 * Persists a one-time crystal pickup under PlayerPrefs key crys5: a stored 1 at start, or the
 * first Player touch, destroys this object and the one named Crystal.
 */
using UnityEngine;
public class Cr5 : MonoBehaviour {
    public int crys5;
    void Start(){
        crys5 = PlayerPrefs.GetInt("crys5");
        if(crys5==1){
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
        }
    }
    void OnTriggerEnter (Collider other) {
        if (other.collider.tag == "Player" && crys5==0) {
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
            crys5 = 1;
            PlayerPrefs.SetInt("crys5",crys5);   
        }
    }
}
