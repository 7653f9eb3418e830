/*
 * One table of translated texts. GetText(id) looks the text up and GetReturnString reads it, so
 * the two are used in that order.
 */
public interface InterfaceTranslate {
   void GetText(int id);
   string GetReturnString { get; }
}
