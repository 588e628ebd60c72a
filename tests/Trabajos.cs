// One test for each job of ../shared/JOBS.md, driven as the start drives the game.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Trabajos : Partida
{
    [Fact]
    public void ElJuegoAbreInicioSinPartidaGuardada()
    {
        Iniciar();

        // With an empty save folder, start-up stays in Inicio and logs that there was no saved
        // data.
        Assert.Equal("Inicio", EngineHost.SceneName);
        Assert.Contains("NO había datos guardados", EngineHost.Logs);
    }

    [Fact]
    public void LaPartidaSeGuardaYSeLeeAlVolverAEmpezar()
    {
        Iniciar();
        // Completing a level and then toggling music in the options writes the save; the best time
        // is stored as 42.5.
        Datos.NivelCompletado("Nivel2_3", 42.5f, 2);
        // MusicaOn is the button shown while music is on, so clicking it turns music off.
        Ir("BotonOpciones", "MusicaOn");
        Assert.Contains("\"n2_3BestTime\":42.5", File.ReadAllText(Guardado));

        // Iniciar runs again in the same folder, so this start reads the file written above.
        Iniciar();

        Assert.Contains("Había datos guardados", EngineHost.Logs);
        Assert.True(Datos.n2_3Passed);
        Assert.Equal(2, Datos.n2_3Stars);
        Assert.Equal(42.5f, Datos.n2_3BestTime);
        Assert.False(Datos.musicOn);
        Assert.True(Datos.soundOn);
    }

    [Fact]
    public void OpcionesMuestraYCambiaElSonidoYLaMusica()
    {
        // Music starts off, so the options show SonidoOn and MusicaOff and hide the other two
        // buttons.
        Iniciar(d => d.musicOn = false);
        Click("BotonOpciones");
        Assert.True(Activo("SonidoOn"));
        Assert.True(Activo("MusicaOff"));
        Assert.False(Activo("SonidoOff") || Activo("MusicaOn"));

        // Each click swaps its button for the opposite one and saves at once, with soundOn and
        // musicOn written next to each other.
        Ir("SonidoOn", "MusicaOff");

        Assert.True(Activo("SonidoOff") && Activo("MusicaOn"));
        Assert.False(Activo("SonidoOn") || Activo("MusicaOff"));
        Assert.Contains("\"soundOn\":false,\"musicOn\":true", File.ReadAllText(Guardado));
    }

    [Fact]
    public void LosBotonesDelMenuCarganSuEscenaConSonidoYSalen()
    {
        Iniciar();
        // A menu button loads its scene, records it as the last level played and plays the Menu
        // sound once.
        Click("BotonCreditos");
        Assert.Equal("Creditos", EngineHost.SceneName);
        Assert.Equal("Creditos", Datos.lastLevelPlayed);
        Assert.Equal(1, Sonidos("Menu"));

        Escape();
        // With sound off, the next menu click plays nothing, so the count stays at 1.
        Datos.soundOn = false;
        Click("BotonOpciones");
        Assert.Equal("Opciones", EngineHost.SceneName);
        Assert.Equal(1, Sonidos("Menu"));

        Escape();
        // Salir only sets the host's quit flag.
        Click("BotonSalir");
        Assert.True(EngineHost.QuitCalled);
    }

    [Fact]
    public void EscapeVuelveAtrasYSaleEnInicio()
    {
        // Passing 5_5 makes BotonStory appear in Inicio, so the story scene can be reached here.
        Iniciar(d => Pasar(d, 5, 5, 3, 50));
        Ir("BotonJugar", "Button 1");
        // Escape steps back one menu: from Niveles_M1 to Mundos, then to Inicio, and from the full
        // story to Inicio. Only Escape on Inicio quits.
        Escape();
        Assert.Equal("Mundos", EngineHost.SceneName);
        Escape();
        Assert.Equal("Inicio", EngineHost.SceneName);
        Click("BotonStory");
        Escape();
        Assert.Equal("Inicio", EngineHost.SceneName);
        Assert.False(EngineHost.QuitCalled);

        Escape();

        Assert.True(EngineHost.QuitCalled);
    }

    [Fact]
    public void LosMundosSeAbrenEnOrden()
    {
        Iniciar(d =>
        {
            // Worlds 1 and 2 are passed through their fifth level, so worlds 1 to 3 open and 4 and
            // 5 stay locked.
            d.n1_5Passed = true;
            d.n2_5Passed = true;
        });

        Click("BotonJugar");

        Assert.True(Pulsable("Button 1") && Pulsable("Button 2") && Pulsable("Button 3"));
        Assert.False(Pulsable("Button 4") || Pulsable("Button 5"));
        // A locked world button does nothing, and the scene stays Mundos.
        Click("Button 4");
        Assert.Equal("Mundos", EngineHost.SceneName);
        Click("Button 3");
        Assert.Equal("Niveles_M3", EngineHost.SceneName);
    }

    [Fact]
    public void CadaMenuDeNivelesMuestraEstrellasYMejorTiempo()
    {
        Iniciar(d =>
        {
            for (int mundo = 1; mundo <= 5; mundo++)
            {
                // In every world, level 1 is passed with 2 stars in 83.6 s.
                Pasar(d, mundo, 1, 2, 83.6f);
            }
        });
        for (int mundo = 1; mundo <= 5; mundo++)
        {
            // Each world's menu is loaded directly, one step each. Its buttons are named B1_x in
            // every world, yet B1_2 loads that world's level 2.
            EngineHost.LoadScene("Niveles_M" + mundo);
            EngineHost.Step();

            Assert.True(Activo("Img1_Estrellas2"));
            Assert.False(Activo("Img1_Estrellas0") || Activo("Img1_Estrellas1") || Activo("Img1_Estrellas3"));
            // 83.6 s shows as 1:23, while unpassed level 2 shows 00:00; level 2 opens and level 3
            // stays locked.
            Assert.Equal("1:23", Texto("Tiempo1_1"));
            Assert.True(Activo("Img2_Estrellas0"));
            Assert.Equal("00:00", Texto("Tiempo1_2"));
            Assert.True(Pulsable("B1_2"));
            Assert.False(Pulsable("B1_3"));
            Click("B1_2");
            Assert.Equal("Nivel" + mundo + "_2", EngineHost.SceneName);
        }
    }

    [Fact]
    public void LaHistoriaDeUnMundoPasaConToquesHastaSuPrimerNivel()
    {
        // At a screen 800 wide, the story font is 54.
        EngineHost.ScreenWidth = 800;
        Iniciar(d => Pasar(d, 3, 1, 1, 70));
        Ir("BotonJugar", "Button 1", "B1_1");
        Assert.Equal(54, GameObject.Find("Story").GetComponent<TMPro.TextMeshProUGUI>().fontSize);
        Assert.StartsWith("A long time ago", Texto("Story"));
        // Nine taps reach the end of the story: the text is empty and TapJump shows. The tenth tap
        // loads the level and records it.
        Tap(9);
        Assert.True(Activo("TapJump"));
        Assert.Equal("", Texto("Story"));

        Tap();

        Assert.Equal("Nivel1_1", EngineHost.SceneName);
        Assert.Equal("Nivel1_1", Datos.lastLevelPlayed);
        // Level 3_1 is marked passed, and one step after Nivel3_Story loads, the scene is already
        // Nivel3_1, with no taps.
        EngineHost.LoadScene("Nivel3_Story");
        EngineHost.Step();
        Assert.Equal("Nivel3_1", EngineHost.SceneName);
        Assert.Equal("Nivel3_1", Datos.lastLevelPlayed);
    }

    [Fact]
    public void LaHistoriaFinalVuelveAInicio()
    {
        Iniciar();
        EngineHost.LoadScene("Story_Final");
        EngineHost.Step();
        // Eight taps reach the last line of the final story, and one more returns to Inicio.
        Tap(8);
        Assert.Equal("And the lemur wasn't angry anymore.", Texto("Story"));

        Tap();

        Assert.Equal("Inicio", EngineHost.SceneName);
    }

    [Fact]
    public void LaHistoriaCompletaSeAbreAlPasarElUltimoNivel()
    {
        Iniciar();
        // BotonStory is hidden until 5_5 is passed. The second Iniciar marks it passed in the same
        // folder.
        Assert.False(Activo("BotonStory"));
        Iniciar(d => Pasar(d, 5, 5, 3, 50));
        Click("BotonStory");
        Assert.Equal("Full_Story", EngineHost.SceneName);
        Assert.False(Activo("Bear"));
        // The bear appears after 45 taps, with the line about the end of the road; 8 more reach
        // the last line and one more returns to Inicio.
        Tap(45);
        Assert.StartsWith("And there, at the end of the road", Texto("Story"));
        Assert.True(Activo("Bear"));
        Tap(8);
        Assert.Equal("And the lemur wasn't angry anymore.", Texto("Story"));

        Tap();

        Assert.Equal("Inicio", EngineHost.SceneName);
    }

    [Fact]
    public void LosCreditosMuestranElAnoActualConLetraSegunLaPantalla()
    {
        EngineHost.ScreenWidth = 1920;
        Iniciar();
        Click("BotonCreditos");
        TMPro.TextMeshProUGUI creditos = GameObject.Find("Creditos").GetComponent<TMPro.TextMeshProUGUI>();
        // The credits end with the current year.
        Assert.Contains("2018 - " + DateTime.Now.Year, creditos.text);
        // The font is 81 at 1920 wide; after the width changes to 1000, one step sets it to 63, so
        // it follows the screen while the scene runs.
        Assert.Equal(81, creditos.fontSize);

        EngineHost.ScreenWidth = 1000;
        EngineHost.Step();

        Assert.Equal(63, creditos.fontSize);
    }

    [Fact]
    public void EnUnNivelElJugadorCorreSaltaAterrizaYSeAgacha()
    {
        JugarNivel1_1();
        // Just after entering the level, the player's first audio source is playing.
        Assert.True(GameObject.Find("Player").GetComponents<AudioSource>()[0].isPlaying);
        EngineHost.Step(24);
        Vector3 antes = Player.transform.position;
        Assert.True(antes.x > 3);
        // With precision 0, both values are rounded to whole numbers, so the camera must be about
        // 3.36 ahead of the player.
        Assert.Equal(antes.x + 3.36f, GameObject.Find("Main Camera").transform.position.x, 0);
        // After 24 steps the player has run past x 3, yet the level clock still shows 0:00.
        Assert.Equal("0:00", Texto("ContadorTiempo"));
        Assert.True(Animador.GetFloat("TiempoPasado") > 0);

        Tap();
        EngineHost.Step(5);
        Assert.True(Animador.GetBool("IsJumping"));
        Assert.True(Player.transform.position.y > 2);
        // The tap plays one Player sound. Played was cleared when the level began, so nothing
        // before the tap counts.
        Assert.Equal(1, Sonidos("Player"));
        HastaQue(() => !Animador.GetBool("IsJumping"));
        // The jump ends with the player back at y 1, to two decimals.
        Assert.Equal(1f, Player.transform.position.y, 2);

        EngineHost.PressButton("Crouch");
        EngineHost.Step(2);
        Assert.True(Animador.GetBool("IsCrouching"));
        // Crouching slows the run to 3.2, and releasing Crouch restores 8.
        Assert.Equal(3.2f, Player.GetComponent<Rigidbody2D>().velocity.x, 2);
        EngineHost.ReleaseButton("Crouch");
        EngineHost.Step(2);
        Assert.False(Animador.GetBool("IsCrouching"));
        Assert.Equal(8f, Player.GetComponent<Rigidbody2D>().velocity.x, 2);
        HastaQue(() => Texto("ContadorTiempo") == "0:02");
    }

    [Fact]
    public void LasMonedasSeCuentanUnaVezYDesaparecen()
    {
        JugarNivel1_1();

        HastaQue(() => Player.transform.position.x > 19.5f);

        // By x 19.5 the player has taken 12 coins, each counted and heard once, and 46 Moneda
        // objects remain.
        Assert.Equal("12", Texto("ContadorMonedas"));
        Assert.Equal(46, EngineHost.Objects.Count(o => o.name == "Moneda"));
        Assert.Equal(12, Sonidos("Monedas"));
    }

    [Fact]
    public void LosEnemigosSeMuevenYUnGolpeDeLadoMataAlJugador()
    {
        JugarNivel1_1();
        Transform fossa = GameObject.Find("Fossa").transform;
        Transform halcon = GameObject.Find("Halcon").transform;
        // After 100 steps, the fossa is between x 32 and 33 and the hawk between 72 and 73.
        EngineHost.Step(100);
        float xFossa = fossa.position.x;
        Assert.InRange(xFossa, 32, 33);
        Assert.InRange(halcon.position.x, 72, 73);

        // Placed 1.2 to the left of the hawk at ground height, the player is hit from the side
        // within two steps, and the hawk's sound plays once.
        Player.transform.position = new Vector3(halcon.position.x - 1.2f, 1, 0);
        EngineHost.Step(2);

        Assert.True(Animador.GetBool("IsHurt"));
        Assert.Equal(1, Sonidos("Halcon"));
        Vector3 muerto = Player.transform.position;
        // The hurt player stays still for 70 steps while the fossa keeps moving, and within 10
        // more steps it has dropped over one unit.
        EngineHost.Step(70);
        Assert.Equal(muerto, Player.transform.position);
        Assert.True(fossa.position.x > xFossa);
        EngineHost.Step(10);
        Assert.True(Player.transform.position.y < muerto.y - 1);
    }

    [Fact]
    public void UnaFossaQueEmpiezaHaciaLaDerechaSeGiraEnCadaExtremo()
    {
        JugarNivel1_1();
        // A fossa added while the level runs, starting to the right with reach 1.
        GameObject otra = new GameObject("FossaDerecha");
        otra.transform.position = new Vector3(40, 0.5f, 0);
        FossaMovement fossa = otra.AddComponent<FossaMovement>();
        fossa.sentido = 1;
        fossa.alcance = 1;

        // At each end it turns, and its x scale flips to -1 and back to 1 with the direction.
        HastaQue(() => fossa.sentido < 0);
        Assert.Equal(-1, otra.transform.localScale.x);
        HastaQue(() => fossa.sentido > 0);
        Assert.Equal(1, otra.transform.localScale.x);
    }

    [Fact]
    public void CaerAlFosoLlevaAGameOver()
    {
        JugarNivel1_1();

        // With no taps, the player runs into the pit and GameOver loads; GameOver is not recorded
        // as the last level played.
        HastaQue(() => EngineHost.SceneName == "GameOver");

        Assert.Equal("Nivel1_1", Datos.lastLevelPlayed);
    }

    [Fact]
    public void LaMetaDaEstrellasYGuardaElNivel()
    {
        JugarNivel1_1();
        // Taps at x 17.5, 30.5 and 51.5 clear the level's obstacles.
        HastaQue(() => Player.transform.position.x > 17.5f);
        Tap();
        HastaQue(() => Player.transform.position.x > 30.5f);
        Tap();
        HastaQue(() => Player.transform.position.x > 51.5f);
        Tap();

        HastaQue(() => Activo("recuadroVictoria"));

        Assert.True(Activo("textoVictoria") && Activo("Estrellas3"));
        Assert.False(Activo("Estrellas1") || Activo("Estrellas2"));
        Assert.Equal(1, Sonidos("YouWon"));
        Assert.True(Datos.n1_1Passed);
        Assert.Equal(3, Datos.n1_1Stars);
        // The level takes 8 to 9 s, and the menu shows it cut to 0:08.
        Assert.InRange(Datos.n1_1BestTime, 8f, 9f);
        Assert.Contains("\"n1_1Passed\":true", File.ReadAllText(Guardado));
        // Back in the level menu, the result shows 3 stars, and level 2 is open.
        Click("BotonNiveles");
        Assert.True(Activo("Img1_Estrellas3"));
        Assert.Equal("0:08", Texto("Tiempo1_1"));
        Assert.True(Pulsable("B1_2"));
    }

    [Fact]
    public void GameOverReintentaElUltimoNivelConSonidoSoloSiEstaActivo()
    {
        Iniciar(d => d.lastLevelPlayed = "Nivel4_2");
        EngineHost.LoadScene("GameOver");
        // Checked straight after EngineHost.LoadScene, with no Step: the GameOver audio source is
        // enabled only while sound is on.
        Assert.True(GameObject.Find("GameOver").GetComponent<AudioSource>().enabled);
        Datos.soundOn = false;
        EngineHost.LoadScene("GameOver");
        Assert.False(GameObject.Find("GameOver").GetComponent<AudioSource>().enabled);

        // Retry loads the recorded last level, Nivel4_2.
        Click("BotonReintentar");

        Assert.Equal("Nivel4_2", EngineHost.SceneName);
    }

    [Fact]
    public void ElBotonDePulsarEscribeHey()
    {
        JugarNivel1_1();

        // The down button only logs HEY.
        Click("BotonAbajo");

        Assert.Contains("HEY", EngineHost.Logs);
    }
}
