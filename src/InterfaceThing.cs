/*
 * A thing the hero can take. gType is the kind of thing, and Taked runs when the hero takes it.
 */
public interface InterfaceThing {
   int gType { get; }
   void Taked();
}
