/*
 * An object whose task can be finished; IsDone tells whether it has been.
 */
public interface InterfaceCheckObj {
   bool IsDone();
}
