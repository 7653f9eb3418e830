/*
 * An object that a guard's route or a distraction triggers; DoAction runs its effect.
 */
public interface InterfaceDistractObj {
   void DoAction();
}
