/*
 * Turns an amount of money into display text with the thousands grouped by commas, whatever the
 * machine's culture: 2500000 gives "2,500,000", 950 gives "950" and -1200 gives "-1,200". Callers
 * put "$ " before it, so the screen shows "$ 2,500,000".
 */
using System.Globalization;

public class ReformerText {

   public string ReformT(int n) {
      return n.ToString("#,0", CultureInfo.InvariantCulture);
   }
}
