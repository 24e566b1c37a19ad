/*
 * Zooms the ThirdPersonCamera on woodle using vertical mouse or right-stick motion. The eased
 * inputs are added to its distance while that distance is at least 2.5. At 2.5 or below, azzerato
 * freezes the zoom until a raw axis passes 0.5, which resets distance to 2.5 and lets zooming
 * resume.
 */
using UnityEngine;

[System.Serializable]
public class ChangeDistance : MonoBehaviour
{
	
	public float smoothTime = 0.3f;
	public float yVelocity = 0.05f;
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	
	public GameObject woodle;
	public float xboxy;
	public float mousey;
	public float ySmoothxbox;
	public float ySmooth;
	public bool azzerato;
	
	public void  Update (){
		
		
		mousey = Input.GetAxis("Mouse Y") * .3f;
		// SmoothStep clamps t to 0..1, so any frame longer than 0.125 s jumps straight to mousey.
		ySmooth = Mathf.SmoothStep (ySmooth, mousey, Time.deltaTime*8);
		
		xboxy = Input.GetAxis("Xbox360ControllerRightY") * .3f;
		ySmoothxbox = Mathf.SmoothStep (ySmoothxbox, xboxy, Time.deltaTime*11);
		
		
		if(woodle.GetComponent<ThirdPersonCamera>().distance >= 2.5f){
		
			woodle.GetComponent<ThirdPersonCamera>().distance += ySmooth;
			woodle.GetComponent<ThirdPersonCamera>().distance += ySmoothxbox;
		}
		
		if(woodle.GetComponent<ThirdPersonCamera>().distance <= 2.5f)
			azzerato = true;
		
		if(azzerato && Mathf.Abs(Input.GetAxis("Mouse Y")) > 0.5f){
			woodle.GetComponent<ThirdPersonCamera>().distance = 2.5f;
			azzerato = false;
		}
		
		if(azzerato && Mathf.Abs(Input.GetAxis("Xbox360ControllerRightY")) > 0.5f){
			woodle.GetComponent<ThirdPersonCamera>().distance = 2.5f;
			azzerato = false;
		}
	}
}
