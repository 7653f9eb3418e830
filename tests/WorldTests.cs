using UnityEngine;
using Xunit;

public class WorldTests {
   [Fact]
   public void J12_WorldBootBuildsTheHomePlacesTheHeroAndPlaysWorldMusic() {
      WorldKit.Boot();
      Gameplay g = Main.gameplay;
      Kit.NoErrors();
      Assert.Same(WorldKit.gameplay, g);
      Assert.Equal("HOME", Main.titleMission);
      Assert.True(GameObject.Find("HOME(Clone)").activeSelf);
      Assert.Equal(new Vector3(-25.5f, 0f, -7.63f), g.hero.transform.position);
      Assert.True(g.hero.agent.enabled);
      Assert.False(LoaderBg.use.gameObject.activeSelf);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
      Assert.True(Music.use.musicSource.isPlaying && Music.use.musicSource.volume > 0f);
      Assert.True(g.heroTab.gameObject.activeSelf && !g.heroTab.tab.activeSelf);
      Assert.False(g.map.gameObject.activeSelf || g.mission.gameObject.activeSelf || g.pauseS.gameObject.activeSelf || g.results.gameObject.activeSelf || g.infoS.gameObject.activeSelf);
      Assert.Equal(g.canvasUI.transform, g.map.transform.parent);
      Assert.Equal("classic", g.GetComponent<MyCursor>().currentCursor);
      Assert.True(WorldKit.world.isActive);
   }
}
