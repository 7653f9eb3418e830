/*
 * A Door variant that swings about its local Z axis in fixed steps and plays no sounds. A
 * player-triggered move clears haveBlock, so SetOpen no longer changes the navigation mesh.
 */
using UnityEngine;

public class DoorPlate : Door
{
    protected override void ToMoveDoor()
    {
        // Set before the move starts, so even the first player-triggered swing skips the nav mesh
        // rebuild.
        haveBlock = false;

        if (!opened) { ToOpen(); }
        else { CloseDoor(); }
    }

    public override void ToOpen()
    {
        if (!opened)
        {
            timeOpen = 0f; pos1 = 0f; pos2 = 90;
            Singleton<ManagerFunctions>.use.addFunction(RuntimeAction2);
        }
    }

    public override void CloseDoor()
    {
        if (!lockedGuard && opened)
        {
            timeOpen = 0; pos1 = pos2; pos2 = 0f;
            Singleton<ManagerFunctions>.use.addFunction(RuntimeAction2);
        }
    }

    void RuntimeAction2()
    {
        // Fixed 0.08 per call, so the thirteenth call reaches 1.04 and ends the swing.
        timeOpen += 0.08f;
        door.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, Mathf.Lerp(pos1, pos2, timeOpen)));
        if (timeOpen >= 1f)
        {
            if (pos2 != 0f) { SetOpen(true); } else { SetOpen(false); }

            Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction2);
        }
    }
}
