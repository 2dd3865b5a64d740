/*
 * Persists a one-time crystal pickup under PlayerPrefs key crys3: a stored 1 at start, or the
 * first Player touch, destroys this object and the one named Crystal.
 */
using UnityEngine;
public class Cr3 : MonoBehaviour {
    public int crys3;
    void Start(){
        crys3 = PlayerPrefs.GetInt("crys3");
        if(crys3==1){
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
        }
    }
    void OnTriggerEnter (Collider other) {
        if (other.collider.tag == "Player" && crys3==0) {
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
            crys3 = 1;
            PlayerPrefs.SetInt("crys3",crys3);  
        }
    }
}
