/*
 * A scene object the hero can be sent to. ClickAction runs when the player clicks it, DoAction
 * when the hero reaches it, and ShowInfo shows its caption in the info panel.
 */
public interface InterfaceObj {
   void ClickAction();
   void DoAction();
   void ShowInfo();
}
