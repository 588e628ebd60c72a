/*
 * The scenes of the game, set up in code as the editor would: only the objects, names, components
 * and links that the scripts look up or use, with plain values and no art. Iniciar registers them
 * with the engine stand-in, creates ControladorDeDatos, loads Inicio and runs its first frame.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public static class Escenas
{
    /// <summary>
    /// Each RegisterScene call stores a setup action under its name, replacing any earlier one, and
    /// LoadScene later runs it to build that scene. The loop adds 35 names to the seven fixed ones,
    /// 42 in all.
    /// </summary>
    public static void Iniciar(string carpetaGuardado)
    {
        // Reset removes every object and clears scenes, timers, logs and played sounds, so a
        // second Iniciar starts from an empty host.
        EngineHost.Reset();
        EngineHost.PersistentDataPath = carpetaGuardado;

        EngineHost.RegisterScene("Inicio", Inicio);
        EngineHost.RegisterScene("Opciones", Opciones);
        EngineHost.RegisterScene("Creditos", Creditos);
        EngineHost.RegisterScene("Mundos", Mundos);
        EngineHost.RegisterScene("Story_Final", () => Texto("Story").AddComponent<Story_Final>());
        EngineHost.RegisterScene("Full_Story", FullStory);
        EngineHost.RegisterScene("GameOver", GameOver);
        for (int mundo = 1; mundo <= 5; mundo++)
        {
            // The copy is needed because a for variable is shared by all passes: lambdas capturing
            // mundo would all see 6 after the loop.
            int m = mundo;
            EngineHost.RegisterScene("Niveles_M" + m, () => NivelesMundo(m));
            EngineHost.RegisterScene("Nivel" + m + "_Story", () => StoryMundo(m));
            for (int nivel = 1; nivel <= 5; nivel++)
            {
                int n = nivel;
                // With m = 2 and n = 3 this registers Nivel2_3, built by Nivel(2, 3); n is copied
                // for the same reason as m.
                EngineHost.RegisterScene("Nivel" + m + "_" + n, () => Nivel(m, n));
            }
        }

        // Made while SceneName is still null, so the first LoadScene leaves it in place; later
        // loads remove it too unless DontDestroyOnLoad marked it kept.
        new GameObject("ControladorDeDatos").AddComponent<LemurData>();
        // LoadScene builds Inicio and sends Awake and Start at once; the one Step then runs
        // FixedUpdate and Update before the first screen is printed.
        EngineHost.LoadScene("Inicio");
        EngineHost.Step();
    }

    /// <summary>
    /// A child counts as active only while every parent is, and removing a parent removes its
    /// children, so hiding a parent hides all it holds.
    /// </summary>
    static GameObject Objeto(string nombre, GameObject padre = null, bool activo = true)
    {
        GameObject objeto = new GameObject(nombre);
        if (padre != null)
        {
            objeto.transform.parent = padre.transform;
        }
        objeto.SetActive(activo);
        return objeto;
    }

    static GameObject Boton(string nombre, GameObject padre, params UnityAction[] acciones)
    {
        GameObject boton = Objeto(nombre, padre);
        Button componente = boton.AddComponent<Button>();
        foreach (UnityAction accion in acciones)
        {
            componente.onClick.AddListener(accion);
        }
        return boton;
    }

    // Un botón de menú con ButonScript: primero el sonido de selección y después su acción
    static GameObject BotonMenu(string nombre, GameObject menu, System.Action<ButonScript> accion)
    {
        GameObject boton = Boton(nombre, menu);
        ButonScript script = boton.AddComponent<ButonScript>();
        boton.GetComponent<Button>().onClick.AddListener(script.SonidoSelect);
        boton.GetComponent<Button>().onClick.AddListener(() => accion(script));
        return boton;
    }

    static GameObject Menu(string nombre = "Menu", bool activo = true)
    {
        GameObject menu = Objeto(nombre, null, activo);
        menu.AddComponent<AudioSource>();
        return menu;
    }

    static GameObject Texto(string nombre)
    {
        GameObject texto = Objeto(nombre);
        texto.AddComponent<TextMeshProUGUI>();
        return texto;
    }

    static void Atras(string escena)
    {
        Objeto("BackButton").AddComponent<BackButton>().EscenaAtras = escena;
    }

    static void Inicio()
    {
        GameObject menu = Menu();
        BotonMenu("BotonJugar", menu, b => b.CargarEscena("Mundos"));
        BotonMenu("BotonOpciones", menu, b => b.CargarEscena("Opciones"));
        BotonMenu("BotonCreditos", menu, b => b.CargarEscena("Creditos"));
        GameObject story = BotonMenu("BotonStory", menu, b => b.CargarEscena("Full_Story"));
        BotonMenu("BotonSalir", menu, b => b.SalirApp());
        Objeto("FullStory").AddComponent<FullStory>().botonStory = story;
        Objeto("Salir").AddComponent<Salir>();
    }

    static void Opciones()
    {
        GameObject controlador = Objeto("Opciones");
        Options options = controlador.AddComponent<Options>();
        OptionsStart optionsStart = controlador.AddComponent<OptionsStart>();
        // The chained assignment stores one button object in both components' fields; On and Off
        // of a setting call the same method, BotonSound here and BotonMusic below.
        options.botonSoundOn = optionsStart.botonSoundOn = Boton("SonidoOn", null, options.BotonSound);
        options.botonSoundOff = optionsStart.botonSoundOff = Boton("SonidoOff", null, options.BotonSound);
        options.botonMusicOn = optionsStart.botonMusicOn = Boton("MusicaOn", null, options.BotonMusic);
        options.botonMusicOff = optionsStart.botonMusicOff = Boton("MusicaOff", null, options.BotonMusic);
        // All four start inactive, so Find, the screen and the click command ignore them until a
        // script activates one.
        foreach (GameObject boton in new[] { options.botonSoundOn, options.botonSoundOff, options.botonMusicOn, options.botonMusicOff })
        {
            boton.SetActive(false);
        }
        Atras("Inicio");
    }

    static void Creditos()
    {
        Texto("Creditos").AddComponent<CreditosTexto>();
        Atras("Inicio");
    }

    static void Mundos()
    {
        Objeto("ControladorMundos").AddComponent<ControladorMundos>();
        GameObject menu = Menu();
        for (int mundo = 1; mundo <= 5; mundo++)
        {
            // Declared inside the loop body, escena is a new variable each pass, so each button
            // keeps its own scene: Button 3 opens Niveles_M3.
            string escena = "Niveles_M" + mundo;
            BotonMenu("Button " + mundo, menu, b => b.CargarEscena(escena));
        }
        Atras("Inicio");
    }

    static void NivelesMundo(int mundo)
    {
        GameObject controlador = Objeto("ControladorNiveles");
        switch (mundo)
        {
            case 1: controlador.AddComponent<ControladorNiveles_M1>(); break;
            case 2: controlador.AddComponent<ControladorNiveles_M2>(); break;
            case 3: controlador.AddComponent<ControladorNiveles_M3>(); break;
            case 4: controlador.AddComponent<ControladorNiveles_M4>(); break;
            default: controlador.AddComponent<ControladorNiveles_M5>(); break;
        }
        GameObject menu = Menu();
        for (int nivel = 1; nivel <= 5; nivel++)
        {
            // Level 1 opens the world's story first: in world 2, B1_1 loads Nivel2_Story and B1_3
            // loads Nivel2_3. Button names start with B1_ in every world.
            string escena = nivel == 1 ? "Nivel" + mundo + "_Story" : "Nivel" + mundo + "_" + nivel;
            BotonMenu("B1_" + nivel, menu, b => b.CargarEscena(escena));
            // Four image objects per level, one for each star count from 0 to 3, such as
            // Img2_Estrellas3; all are left active.
            for (int estrellas = 0; estrellas <= 3; estrellas++)
            {
                Objeto("Img" + nivel + "_Estrellas" + estrellas);
            }
            Texto("Tiempo1_" + nivel);
        }
        Atras("Mundos");
    }

    static void StoryMundo(int mundo)
    {
        GameObject texto = Texto("Story");
        switch (mundo)
        {
            case 1: texto.AddComponent<Story1>().tapJump = Objeto("TapJump", null, false); break;
            case 2: texto.AddComponent<Story2>(); break;
            case 3: texto.AddComponent<Story3>(); break;
            case 4: texto.AddComponent<Story4>(); break;
            default: texto.AddComponent<Story5>(); break;
        }
    }

    static void FullStory()
    {
        Texto("Story").AddComponent<Full_Story>();
        Objeto("Bear");
    }

    static void GameOver()
    {
        GameObject controlador = Objeto("GameOver");
        GameOver gameOver = controlador.AddComponent<GameOver>();
        gameOver.retryButton = Boton("BotonReintentar", null);
        // With playOnAwake set and the source disabled, this host plays it when a script sets
        // enabled to true, not at scene load.
        gameOver.sonidoMorir = controlador.AddComponent<AudioSource>();
        gameOver.sonidoMorir.playOnAwake = true;
        gameOver.sonidoMorir.enabled = false;
        BotonMenu("BotonMundos", Menu(), b => b.CargarEscena("Mundos"));
    }

    /// <summary>
    /// The box is centred on (x, y): Suelo at x 7.5 with width 25 spans -5 to 20. trigger chooses a
    /// solid collider or an overlap-only one.
    /// </summary>
    static GameObject Caja(string nombre, float x, float y, float ancho, float alto, bool trigger, GameObject padre = null)
    {
        GameObject caja = Objeto(nombre, padre);
        caja.transform.position = new Vector3(x, y, 0);
        BoxCollider2D collider = caja.AddComponent<BoxCollider2D>();
        collider.size = new Vector2(ancho, alto);
        collider.isTrigger = trigger;
        return caja;
    }

    // Todos los niveles: suelo con un foso, 58 monedas, una fosa y un halcón, y la meta al final
    static void Nivel(int mundo, int nivel)
    {
        GameObject contadorMonedas = Objeto("ContadorMonedas");
        contadorMonedas.AddComponent<Text>().text = "0";
        Objeto("ContadorTiempo").AddComponent<Text>();
        Objeto("ContadorTiempoAbsoluto").AddComponent<Text>();

        // The victory box starts inactive, so its buttons and star objects, all its children, stay
        // out of Find and the screen until something activates it.
        GameObject recuadro = Menu("recuadroVictoria", false);
        GameObject textoVictoria = Objeto("textoVictoria", null, false);
        // Next scene after winning: Nivel2_3 leads to Nivel2_4, Nivel2_5 to Nivel3_Story, and
        // Nivel5_5 to Story_Final.
        string siguiente = nivel < 5 ? "Nivel" + mundo + "_" + (nivel + 1) : mundo < 5 ? "Nivel" + (mundo + 1) + "_Story" : "Story_Final";
        BotonMenu("BotonNiveles", recuadro, b => b.CargarEscena("Niveles_M" + mundo));
        BotonMenu("BotonSiguiente", recuadro, b => b.CargarEscena(siguiente));

        GameObject player = Objeto("Player");
        player.tag = "Player";
        // Centre at y 1 with a 1 by 2 box puts the feet on y 0, the top of Suelo (centre -0.5,
        // height 1), where the controller's foot check looks.
        player.transform.position = new Vector3(0, 1, 0);
        Rigidbody2D rb = player.AddComponent<Rigidbody2D>();
        rb.gravityScale = 3;
        player.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
        Animator animator = player.AddComponent<Animator>();
        // The first AudioSource is the music, played once a script enables it; GetComponent
        // returns it, and the screen lists it as Player[0], the plain one as Player[1].
        AudioSource musica = player.AddComponent<AudioSource>();
        musica.playOnAwake = true;
        musica.enabled = false;
        player.AddComponent<AudioSource>();
        CharacterController2D controller = player.AddComponent<CharacterController2D>();
        PlayerMovement movimiento = player.AddComponent<PlayerMovement>();
        movimiento.controller = controller;
        movimiento.animator = animator;
        movimiento.recuadroVictoria = recuadro;
        // These links carry CharacterController2D's landing and crouch events to PlayerMovement.
        controller.alAterrizar.AddListener(movimiento.OnLanding);
        controller.alAgacharse.AddListener(movimiento.OnCrouching);
        LemurAburrido aburrido = player.AddComponent<LemurAburrido>();
        aburrido.animator = animator;
        aburrido.m_Rigidbody2D = rb;

        GameObject camara = Objeto("Main Camera");
        camara.transform.position = new Vector3(3.36f, 0, -10);
        camara.AddComponent<MoverCamaraNormal>().personaje = player;

        // Suelo: de -5 a 20, foso de 20 a 23, y de 23 a 90
        Caja("Suelo", 7.5f, -0.5f, 25, 1, false);
        Caja("Suelo", 56.5f, -0.5f, 67, 1, false);
        // A thin trigger strip from y 0 to 0.5 along each ground piece, tagged Grid; the ground
        // check in Move skips triggers, so only Suelo counts as ground.
        Caja("Grid", 7.5f, 0.25f, 25, 0.5f, true).tag = "Grid";
        Caja("Grid", 56.5f, 0.25f, 67, 0.5f, true).tag = "Grid";

        GameObject monedas = Objeto("Monedas");
        monedas.AddComponent<AudioSource>();
        monedas.AddComponent<MonedaMadre>().contadorMonedas = contadorMonedas;
        // Una fila de monedas a la altura del jugador, una por unidad, de x 8 a 69 salvo sobre el foso
        for (int x = 8; x <= 69; x++)
        {
            // x takes 62 values; skipping 20 to 23 leaves 12 coins before the pit and 46 after, 58
            // in all.
            if (x < 20 || x > 23)
            {
                Caja("Moneda", x, 1, 0.5f, 0.5f, true, monedas).AddComponent<Moneda>();
            }
        }

        GameObject enemigos = Objeto("Enemigos");
        enemigos.AddComponent<EnemigosPadre>().personaje = player;
        // Both enemies hang under Enemigos: the fossa at x 35 on the ground, the hawk at x 80,
        // past the goal at x 70.
        GameObject fossa = Enemigo("Fossa", 35, 0.5f, enemigos);
        fossa.AddComponent<FossaMovement>().alcance = 3;
        Enemigo("Halcon", 80, 1.5f, enemigos).AddComponent<HawkMovement>();

        // A trigger from x -30 to 110 and y -9 to -7, below the ground, so a fall through the pit
        // at any x reaches it.
        Caja("YouFell", 40, -8, 140, 2, true).AddComponent<YouFell>();

        // Goal trigger spanning x 69.5 to 70.5 and y 0 to 4, one unit past the last coin.
        GameObject meta = Caja("YouWon", 70, 2, 1, 4, true);
        meta.AddComponent<AudioSource>();
        YouWon youWon = meta.AddComponent<YouWon>();
        youWon.textoVictoria = textoVictoria;
        youWon.recuadroVictoria = recuadro;
        youWon.personaje = player;
        youWon.Estrellas1 = Objeto("Estrellas1", recuadro, false);
        youWon.Estrellas2 = Objeto("Estrellas2", recuadro, false);
        youWon.Estrellas3 = Objeto("Estrellas3", recuadro, false);

        GameObject abajo = Boton("BotonAbajo", null);
        ButtonDownController down = abajo.AddComponent<ButtonDownController>();
        down.player = player;
        abajo.GetComponent<Button>().onClick.AddListener(down.OnPointerDown);
    }

    static GameObject Enemigo(string nombre, float x, float y, GameObject padre)
    {
        GameObject enemigo = Caja(nombre, x, y, 1, 1, true, padre);
        enemigo.AddComponent<Animator>();
        enemigo.AddComponent<AudioSource>();
        enemigo.AddComponent<AudioSource>();
        return enemigo;
    }
}
