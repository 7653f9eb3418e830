/*
 * An object that is marked while the overview (copter) mode is on. SetMode(true) shows the mark
 * and SetMode(false) hides it.
 */
public interface InterfaceOutline {
   void SetMode(bool n);
}
