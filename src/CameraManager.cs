/*
 * Declares a camera component with MoverCamaraY, which takes a target Y position.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour {
    // Start is called before the first frame update
    void Start(){
        
    }

    // Update is called once per frame
    void Update(){
        
    }

    public void MoverCamaraY(float posY){
        
    }
}
