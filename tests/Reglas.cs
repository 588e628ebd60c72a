// Tests of the rules the jobs rest on, each taking a path no job test takes.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Reglas : Partida
{
    [Fact]
    public void ElMenuDeNivelesAbreEnOrdenYMuestraEstrellasYTiempos()
    {
        Iniciar(d =>
        {
            // Level 1_1 is passed with 0 stars and 1_4 with 4, one more than the images show; 1_3
            // is not passed.
            Pasar(d, 1, 1, 0, 9.8f);
            Pasar(d, 1, 2, 1, 83.6f);
            Pasar(d, 1, 4, 4, 125.7f);
            Pasar(d, 1, 5, 3, 754f);
        });

        Ir("BotonJugar", "Button 1");

        for (int estrellas = 0; estrellas <= 3; estrellas++)
        {
            // A passed level with 0 stars shows none of its star images.
            Assert.False(Activo("Img1_Estrellas" + estrellas));
        }
        // Times show as minutes:seconds, with seconds cut rather than rounded: 9.8 gives 0:09,
        // 83.6 gives 1:23, 125.7 gives 2:05 and 754 gives 12:34.
        Assert.Equal("0:09", Texto("Tiempo1_1"));
        Assert.True(Activo("Img2_Estrellas1"));
        Assert.Equal("1:23", Texto("Tiempo1_2"));
        Assert.True(Activo("Img3_Estrellas0"));
        // An unpassed level shows the zero-star image and 00:00, a different format.
        Assert.Equal("00:00", Texto("Tiempo1_3"));
        Assert.True(Activo("Img4_Estrellas3"));
        Assert.Equal("2:05", Texto("Tiempo1_4"));
        Assert.True(Activo("Img5_Estrellas3"));
        Assert.Equal("12:34", Texto("Tiempo1_5"));
        Assert.True(Pulsable("B1_2") && Pulsable("B1_3"));
        // 1_4 and 1_5 stay locked although 1_4 is marked passed; 1_3, just before them, is not.
        Assert.False(Pulsable("B1_4") || Pulsable("B1_5"));
    }

    [Theory]
    [InlineData("60.9", "36", 3)]
    [InlineData("61", "36", 2)]
    [InlineData("10", "27", 2)]
    [InlineData("10", "26", 1)]
    public void LasEstrellasDependenDelTiempoYLasMonedas(string tiempo, string monedas, int estrellas)
    {
        Iniciar(d => d.lastLevelPlayed = "Nivel1_1");
        EngineHost.LoadScene("Nivel1_1");
        EngineHost.Step();
        // Movement is off, so the player stays where it is put; the counters are overwritten, so
        // the stars come from these texts.
        Player.GetComponent<PlayerMovement>().enabled = false;
        GameObject.Find("ContadorTiempoAbsoluto").GetComponent<Text>().text = tiempo;
        GameObject.Find("ContadorMonedas").GetComponent<Text>().text = monedas;

        // At x 70, a single step ends the level.
        Player.transform.position = new Vector3(70, 1, 0);
        EngineHost.Step();

        Assert.True(Activo("Estrellas" + estrellas));
        Assert.Equal(estrellas, Datos.n1_1Stars);
    }

    [Fact]
    public void NivelCompletadoSoloGuardaUnTiempoMejorYMasEstrellas()
    {
        Iniciar();
        // The first result is 50 s and 2 stars. The worse 60 s and 1 star changes neither, and the
        // better 40 s and 3 stars replaces both.
        Datos.NivelCompletado("Nivel4_5", 50, 2);

        Datos.NivelCompletado("Nivel4_5", 60, 1);
        Assert.Equal(50, Datos.n4_5BestTime);
        Assert.Equal(2, Datos.n4_5Stars);

        Datos.NivelCompletado("Nivel4_5", 40, 3);
        Assert.Equal(40, Datos.n4_5BestTime);
        Assert.Equal(3, Datos.n4_5Stars);
        Assert.False(Datos.n4_4Passed);
    }

    [Fact]
    public void UnaPartidaIlegibleSeAvisaYSeEmpiezaDeCero()
    {
        // This JSON is cut off. The game logs the path, reports no save and starts from defaults,
        // with sound on.
        File.WriteAllText(Guardado, "{\"soundOn\":fal");

        Iniciar();

        Assert.Contains("Save file could not be read in " + carpeta + "/lem.ur", EngineHost.Logs);
        Assert.Contains("NO había datos guardados", EngineHost.Logs);
        Assert.True(Datos.soundOn);
    }

    [Fact]
    public void UnaHistoriaNoSeGuardaComoUltimoNivel()
    {
        Iniciar();
        Ir("BotonJugar", "Button 1");
        // The level menu of a world is recorded as the last level played, and the story that B1_1
        // opens does not replace it.
        Assert.Equal("Niveles_M1", Datos.lastLevelPlayed);

        Click("B1_1");

        Assert.Equal("Nivel1_Story", EngineHost.SceneName);
        Assert.Equal("Niveles_M1", Datos.lastLevelPlayed);
    }

    [Fact]
    public void CaerEncimaDeLaFosaLaMataYDeLadoMataAlJugador()
    {
        JugarNivel1_1();
        GameObject fossa = GameObject.Find("Fossa");
        // From 0.6 to the left and above, the player lands on top. After 8 steps it is not hurt,
        // bounces up faster than 5, the fossa's first sound plays and the fossa is squashed to
        // 0.27 high; 50 steps later the fossa is gone.
        Player.transform.position = new Vector3(fossa.transform.position.x - 0.6f, 2.2f, 0);
        EngineHost.Step(8);

        Assert.False(Animador.GetBool("IsHurt"));
        Assert.True(Player.GetComponent<Rigidbody2D>().velocity.y > 5);
        Assert.Contains(fossa.GetComponents<AudioSource>()[0], EngineHost.Played);
        Assert.Equal(0.27f, fossa.transform.localScale.y);
        EngineHost.Step(50);
        Assert.False(Activo("Fossa"));

        JugarNivel1_1();
        fossa = GameObject.Find("Fossa");
        // At 1.2 to the left and ground height, contact is from the side: the player is hurt, the
        // second sound plays and the fossa stays.
        Player.transform.position = new Vector3(fossa.transform.position.x - 1.2f, 1, 0);
        EngineHost.Step(5);

        Assert.True(Animador.GetBool("IsHurt"));
        Assert.Contains(fossa.GetComponents<AudioSource>()[1], EngineHost.Played);
        Assert.True(Activo("Fossa"));
    }

    [Fact]
    public void SinSonidoNiMusicaElNivelCalla()
    {
        JugarNivel1_1();
        // The data change before the reload, so the level starts silent. No sound plays through
        // three coins, and the player's first audio source is disabled.
        Datos.soundOn = false;
        Datos.musicOn = false;
        EngineHost.LoadScene("Nivel1_1");

        Tap();
        HastaQue(() => Texto("ContadorMonedas") == "3");

        Assert.Empty(EngineHost.Played);
        Assert.False(Player.GetComponents<AudioSource>()[0].enabled);
    }
}
