/*
 * Draws a shadowed elapsed-time label and slows the game clock while a linked object is active.
 * Awake keeps the first instance as a static singleton that survives scene loads, resolves the
 * static promise, and destroys later copies. Update sets the time scale, resets the count when the
 * linked object toggles, and rebuilds the label that OnGUI draws.
 */
using UnityEngine;
using RSG;

public class TimerOSD : MonoBehaviour
 {
     [Range(0.01f, 1.0f)]
     public float timeScale;

     public int textSize = 30;
     public Color textColor = Color.white;

     public static TimerOSD i;

     public GameObject linkedObj;

     public float posX = 15;
     public float posY = 100;

     private float centi;

     private string label = string.Empty;
     private GUIStyle shadowStyle = new GUIStyle();
     private GUIStyle guiStyle = new GUIStyle();

     private float objTime;
     private bool lastLinkedState;

     public static Promise initialized = new Promise();

     private float origTimeScale;

     void Awake()
     {
         if (i == null)
         {
             DontDestroyOnLoad(gameObject);
             i = this;
             initialized.Resolve();
         }
         else if (i != this)
         {
             Destroy(gameObject);
         }

         GUI.depth = 2;

         if (linkedObj != null)
         {
             lastLinkedState = linkedObj.activeSelf;
         }

         // The scale in effect at startup, restored whenever the linked object is missing or
         // inactive.
         origTimeScale = Time.timeScale;
     }

     void OnGUI()
     {
         guiStyle.fontSize = textSize;
         guiStyle.normal.textColor = textColor;

         shadowStyle.fontSize = textSize;
         shadowStyle.normal.textColor = Color.black;

         // The black copy is drawn first, three pixels offset, so the colored text sits on top as
         // a shadow.
         GUI.Label(new Rect(posX + 3, posY + 3, 50, 200), label, shadowStyle);
         GUI.Label(new Rect(posX, posY, 50, 200), label, guiStyle);
     }

     private void Update()
     {
         if (linkedObj == null || !linkedObj.activeSelf)
         {
             Time.timeScale = origTimeScale;
         }
         else
         { 
             Time.timeScale = timeScale;
         }

         if (linkedObj != null && (lastLinkedState != linkedObj.activeSelf))
         {
             lastLinkedState = linkedObj.activeSelf;
             objTime = 0;
         }

         // Without a linked object the count never stops; an inactive one freezes the label at its
         // last value.
         if (linkedObj == null || linkedObj.activeSelf)
         { 
             objTime += Time.deltaTime;
             // Fractional part scaled to hundredths, e.g. 2.347 gives centi 34.7, shown as "34".
             centi = (objTime - (int)objTime) * 100;
             label = string.Format("Time: {0}:{1:00}", (int)objTime, (int)centi);
         }
     }
 }
