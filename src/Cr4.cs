/*
 * Persists a one-time crystal pickup under PlayerPrefs key crys4: a stored 1 at start, or the
 * first Player touch, destroys this object and the one named Crystal.
 */
using UnityEngine;
public class Cr4 : MonoBehaviour {
    public int crys4;
    void Start(){
        crys4 = PlayerPrefs.GetInt("crys4");
        if(crys4==1){
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
        }
    }
    void OnTriggerEnter (Collider other) {
        if (other.collider.tag == "Player" && crys4==0) {
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
            crys4 = 1;
            PlayerPrefs.SetInt("crys4",crys4);  
        }
    }
}
