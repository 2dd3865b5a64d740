/*
 * Persists a one-time crystal pickup under PlayerPrefs key crys1: a stored 1 at start, or the
 * first Player touch, destroys this object and the one named Crystal.
 */
using UnityEngine;
public class Cr1 : MonoBehaviour {
    public int crys1;
    void Start(){
        crys1 = PlayerPrefs.GetInt("crys1");
        if(crys1==1){
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
        }
    }
    void OnTriggerEnter (Collider other) {
        if (other.collider.tag == "Player" && crys1==0) {
            Destroy(gameObject);
            Destroy(GameObject.Find("Crystal"));
            crys1 = 1;
            PlayerPrefs.SetInt("crys1",crys1);   
        }
    }
}
