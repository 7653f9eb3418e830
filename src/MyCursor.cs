/*
 * Loads thirteen named cursor textures once in Start and switches the hardware cursor by name. The
 * first call sets "classic", because currentCursor starts empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyCursor : MonoBehaviour
{
	Dictionary<string, Texture2D> arrCursors = new Dictionary<string, Texture2D>();
	internal string currentCursor;
      void Start()
      {
          currentCursor = "";
		  
		  arrCursors.Add("classic", Resources.Load("Textures/UI/cursor/myCursor0001") as Texture2D);
		  arrCursors.Add("open", Resources.Load("Textures/UI/cursor/myCursor0002") as Texture2D);
		  arrCursors.Add("use", Resources.Load("Textures/UI/cursor/myCursor0003") as Texture2D);
		  arrCursors.Add("take", Resources.Load("Textures/UI/cursor/myCursor0004") as Texture2D);
		  arrCursors.Add("drive", Resources.Load("Textures/UI/cursor/myCursor0005") as Texture2D);
		  arrCursors.Add("lock", Resources.Load("Textures/UI/cursor/myCursor0006") as Texture2D);
		  arrCursors.Add("key", Resources.Load("Textures/UI/cursor/myCursor0007") as Texture2D);
		  arrCursors.Add("talk", Resources.Load("Textures/UI/cursor/myCursor0008") as Texture2D);
		  arrCursors.Add("info", Resources.Load("Textures/UI/cursor/myCursor0009") as Texture2D);
		  arrCursors.Add("axe", Resources.Load("Textures/UI/cursor/myCursor0010") as Texture2D);
		  arrCursors.Add("enemy", Resources.Load("Textures/UI/cursor/myCursor0011") as Texture2D);
		  arrCursors.Add("wifi", Resources.Load("Textures/UI/cursor/myCursor0012") as Texture2D);
		  arrCursors.Add("block", Resources.Load("Textures/UI/cursor/myCursor0013") as Texture2D);
		  
		  
		  SetMyCursor("classic");
      }

      public void SetMyCursor(string n)
      {
	  // Skips the SetCursor call when the requested cursor is already active, so calling this
	  // every frame costs little.
	  if(currentCursor != n){

           // This is stored before the dictionary lookup. A name that is not in the table throws
           // KeyNotFoundException, but currentCursor keeps the bad name.
           currentCursor = n;
          // The hotspot is 2 pixels right of and 34 pixels down from the texture's top-left
          // corner. ForceSoftware makes Unity draw the cursor itself.
          Cursor.SetCursor(arrCursors[n], new Vector2(2.0f, 34.0f), CursorMode.ForceSoftware);
	  }
      }


}
