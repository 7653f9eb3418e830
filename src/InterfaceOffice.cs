/*
 * An office scene (shop, pub, club and the like). ToActive starts it once the arrival by car has
 * finished.
 */
public interface InterfaceOffice {
   void ToActive();
}
