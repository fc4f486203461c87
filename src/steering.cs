/*
 * Draws an on-screen steering wheel in OnGUI; a drag that starts inside the wheel rotates it, and
 * the angle in degrees goes into the static angle that JControlledCar reads each physics step.
 * Releasing sets it back to 0.1.
 */
using UnityEngine;
 

 
public class steering : MonoBehaviour
 {
  public Texture2D texture;
  public Vector2 size = new Vector2(128, 128);
  private Vector2 pos = new Vector2(0,0);
  
  private Rect rect;
  private Vector2 pivot;
  private bool rotating = false;
  private float initialMouseAngle;
  public static float angle=0;

  
  
  private bool nowLerp=false;
   
  void Start()
  {
   UpdateSettings();
  }
  
  void UpdateSettings() 
  {
  	 
   pos = new Vector2(transform.localPosition.x,transform.localPosition.y);
    
   // The wheel rect is centred on the transform's local x and y, read as GUI pixels.
   rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
   pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
  }
   
  void OnGUI()
  {
   if (Application.isEditor)  UpdateSettings();
   
   
   
   Vector2 mousePos = Input.mousePosition;
   
   
   
   // This flips to GUI coordinates, which count y from the top.
   mousePos.y = Screen.height - mousePos.y;
   
 if (Input.GetMouseButtonDown(0) && rect.Contains(mousePos))
   {
    Vector2 d = mousePos - pivot;
    // Subtracting the current angle keeps the wheel from jumping to the pointer when it is
    // grabbed.
    initialMouseAngle = Mathf.Atan2(d.y, d.x) - angle * Mathf.Deg2Rad;
    rotating = true;
    
     
   }
   else if (Input.GetMouseButton(0) && rotating)
   {
   
    Vector2 d = mousePos - pivot;
    angle = (Mathf.Atan2(d.y, d.x) - initialMouseAngle) * Mathf.Rad2Deg;
    print("value of angle"+angle);
   }
   else if (Input.GetMouseButtonUp(0))
   {  
   angle= 0.1f;
   
    rotating = false;
   }
   
 
   
   
   // The matrix is restored so later GUI calls draw unrotated.
   Matrix4x4 m = GUI.matrix;
   GUIUtility.RotateAroundPivot(angle, pivot);
   GUI.DrawTexture(rect, texture);
   GUI.matrix = m;
   
   
  }
  
  void Update () {
  
  }
 }
