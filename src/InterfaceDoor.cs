/*
 * A door that can close by itself after the hero has passed; SetAutoClose starts that.
 */
public interface InterfaceDoor {
   void SetAutoClose();
}
