/*
 * A lock the hero can crack with a device or open with a special key. The four properties describe
 * the lock, InitCrack resets it before a crack starts, ToCrack applies n units of crack power and
 * returns true once the lock gives way, ToOpenViaKey opens it with the matching key, and IsSecure
 * tells whether an alarm guards it.
 */
public interface InterfaceCrack {
   bool isLocked { get; }
   int specialKeyID { get; }
   float crackValue1 { get; }
   float crackValue2 { get; }
   void InitCrack();
   bool IsSecure();
   bool ToCrack(float n);
   bool ToOpenViaKey();
}
