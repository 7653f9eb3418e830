using System.Linq;
using UnityEngine;
using Xunit;

public class OfficeTests {
   static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }

   [Fact]
   public void J18_CarDealerSellsACarThatWaitsAtHome() {
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("overallmoney", 30000);
      WorldKit.EnterOffice("AUTO");
      Assert.True(Main.officeMode);
      AutoUI ui = Find<AutoUI>();
      Assert.Equal("$ 30,000", ui.moneyTx.text);
      Assert.Equal("your car", ui.priceTx.text);
      ui.NextBT();
      Assert.Equal("$ 25,000", ui.priceTx.text);
      Assert.True(ui.btBuy.activeSelf && ui.b1.activeSelf);
      ui.BuyBT();
      Assert.Equal("$ 5,000", ui.moneyTx.text);
      Assert.Equal("your car", ui.priceTx.text);
      Assert.Equal(2, Saves.use.save("currentCar"));

      ui.CloseBT();
      Kit.Run(2f);
      Kit.NoErrors();
      Assert.True(Main.openMode && !Main.officeMode);
      Assert.Null(Find<AutoUI>());
      GameObject[] cars = Find<ToiletPaper>().cars;
      Assert.True(cars[1].activeSelf && !cars[0].activeSelf);
      Assert.True(WorldKit.hero.gameObject.activeSelf && WorldKit.gameplay.heroTab.gameObject.activeSelf);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
   }

   [Fact]
   public void CarDealerRefusesACarTooDearAndChoosesAnOwnedCarWithoutChargingAgain() {
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("overallmoney", 30000);
      WorldKit.EnterOffice("AUTO");
      AutoUI ui = Find<AutoUI>();
      ui.NextBT(); ui.NextBT();
      Assert.Equal("$ 40,000", ui.priceTx.text);
      Assert.True(ui.btBuy.activeSelf && !ui.b1.activeSelf && ui.b2.activeSelf);
      ui.BuyBT();
      Assert.Equal(0, Saves.use.save("car3"));
      Assert.Equal(30000, Saves.use.save("overallmoney"));
      Assert.Equal(1, Saves.use.save("currentCar"));

      ui.PrevBT();
      ui.BuyBT();
      ui.PrevBT();
      Assert.True(ui.btChose.activeSelf && !ui.btBuy.activeSelf);
      ui.ChoseBT();
      Assert.Equal("your car", ui.priceTx.text);
      ui.NextBT();
      Assert.True(ui.btChose.activeSelf && !ui.btBuy.activeSelf && !ui.priceTx.gameObject.activeSelf);
      ui.ChoseBT();
      Assert.Equal(2, Saves.use.save("currentCar"));
      Assert.Equal(5000, Saves.use.save("overallmoney"));
      Kit.NoErrors();
   }
}
