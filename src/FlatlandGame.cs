/*
 * Runs the game as a state machine over screens: each Update polls the keyboard and XInputHelper
 * pads, asks the current Screen for a GameState, and ChangeState builds the next screen and
 * switches the music cue. Progress lives in a static 101-entry int array where index 0 holds the
 * highest level recorded and every other index holds that level's best time, zero meaning none.
 * Outside trial mode, Update opens the storage selector asynchronously and waits one second with
 * the Guide hidden before merging the save file into memory. When scaling is enabled, BeginDraw
 * and EndDraw route drawing through a fixed 1280x720 target letterboxed onto the back buffer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace Flatland
{
	/// <summary>
	/// The main entry point of Flatland
	/// </summary>
	public class FlatlandGame : Game
	{
		/// <summary>
		/// Starting values for the requested back buffer size; the constructor overwrites both with
		/// the FixedDrawing constants before they reach the graphics device manager.
		/// </summary>
		private int preferredWindowHeight = 720;
		private int preferredWindowWidth = 1280;
		
		/// <summary>
		/// Size of the off-screen target used when draw scaling is on, and the source aspect ratio
		/// for letterboxing, 1280 / 720 ≈ 1.778.
		/// </summary>
		public const int FixedDrawingHeight = 720;
		public const int FixedDrawingWidth = 1280;
		
		/// <summary>
		/// Four towers of this many levels give 100 playable levels, so level indices run 0 to 99
		/// and the save array holds LEVELSPER*4+1 = 101 entries.
		/// </summary>
		public const int LEVELSPER = 25; // # of levels in a tower
		
		/// <summary>
		/// Flipped by a left-trigger press on any of the four pads; it decides whether a fresh
		/// level track is started or the current cue is stopped.
		/// </summary>
		public bool playMusic = true;
		private static Settings settings = new Settings();
		/// <summary>
		/// Written only by ChangeState and read through the GameState property; screens return the
		/// state they want instead of setting it.
		/// </summary>
		private static GameState gameState = GameState.Started;
		/// <summary>
		/// Used as the zero-based key of the level switch in ChangeState; once a level screen is
		/// built it is replaced by that screen's screenNumber, and Load and ResetLevel adjust it
		/// before the switch.
		/// </summary>
		private static int gameLevel = 0;
		/// <summary>
		/// Index 0 holds the highest level recorded, exposed as MaxLevel; index n holds the best
		/// time stored for level n, where 0 means no time yet. The load, merge and save code all
		/// share this array.
		/// </summary>
		private static int [] saveData = new int[LEVELSPER*4+1]; //The player's highest unlocked level
		/// <summary>
		/// True once saveData[0] reaches LEVELSPER*4 or the credits have been shown; it sends the
		/// next Victory or index-100 request to the title screen instead of the credits.
		/// </summary>
		private bool gameFinished;
		/// <summary>
		/// Cleared for LoadSelected and ResetLevel requests so level screens can skip their cut
		/// scene; set again for PlayGame and Load.
		/// </summary>
		private static bool playCutScene = true;
		/// <summary>
		/// While true, finishing the delayed save load forces a fresh title screen; entering a
		/// level clears it so a late load never pulls the player out of play.
		/// </summary>
		private bool resetTitleScreen = true;
		
		public static GameState GameState
		{
			get { return gameState; }
		}
		
		public static int GameLevel
		{
			get { return gameLevel; }
			set { gameLevel = value; }
		}
		
		public static Settings Settings
		{
			get { return settings; }
		}
		
		/// <summary>
		/// The content manager, which all screens use.
		/// </summary>
		private static ContentManager contentManager;
		/// <summary>
		/// Rebuilt in every LoadContent and disposed and nulled in UnloadContent, so callers see
		/// null between an unload and the next load.
		/// </summary>
		public static ContentManager ContentManager
		{
			get { return contentManager; }
		}

		/// <summary>
		/// Captured once in Initialize from the running operating system.
		/// </summary>
		private static PlatformID currentPlatform;
		public static PlatformID CurrentPlatform { get { return currentPlatform; } }
		
		// The Input States that the game can receive.
		private static KeyboardState keyState;
		private GraphicsDeviceManager graphics;
		/// <summary>
		/// Also decides, through PreparingDeviceSettings, whether the back buffer gets an automatic
		/// depth-stencil buffer.
		/// </summary>
		private bool enableDrawScaling;
		/// <summary>
		/// Starts true; Update sets it false when it opens the storage selector and back to true
		/// once the save data has been merged.
		/// </summary>
		private bool dataLoaded = true;
		/// <summary>
		/// These three are created in LoadContent only when draw scaling is enabled, so they stay
		/// null otherwise and the scaling helpers skip their work.
		/// </summary>
		private RenderTarget2D drawBuffer;
		private DepthStencilBuffer drawDepthBuffer;
		private SpriteBatch spriteBatch;
		/// <summary>
		/// Update and Draw call this without a null check, so BeginRun must run ChangeState before
		/// the first frame.
		/// </summary>
		private static Screen currentScreen;
		public static KeyboardState KeyState { get { return keyState; } }
		/// <summary>
		/// The music cue now playing; its Name is compared with "Intro" in several places, so it
		/// has to be assigned in BeginRun before any Update.
		/// </summary>
		private Cue cue;
		/// <summary>
		/// Total game time of the current frame, refreshed at the start of each Update for screens
		/// that need a clock.
		/// </summary>
		private static TimeSpan currentTime;
		public static TimeSpan CurrentTime { get { return currentTime; } }
		
		/// <summary>
		/// Reads index 0 of the save array, the highest level recorded.
		/// </summary>
		public static int MaxLevel {get {return saveData[0];}}
		public static bool PlayCutScene { get { return playCutScene; } }
		/// <summary>
		/// Seconds counted with the Guide hidden since the storage selector was opened; the save
		/// merge runs once this passes one second.
		/// </summary>
		private double dataPauseCounter = 0;
		
		
		
		public FlatlandGame ()
		{
			// Overrides the field initialisers so the window always requests the fixed drawing
			// size.
			preferredWindowWidth = FixedDrawingWidth;
			preferredWindowHeight = FixedDrawingHeight;
			
			// Scaling is disabled, the game draws at a fixed resolution
			enableDrawScaling = false;
			
			// The manager is created here, before Initialize, so the device is made with these
			// back buffer sizes and the depth-stencil choice below.
			graphics = new GraphicsDeviceManager(this);
			graphics.PreferredBackBufferWidth = preferredWindowWidth;
			graphics.PreferredBackBufferHeight = preferredWindowHeight;
			
			// We need to listen to the PrepareDeviceSettings event of the graphics
			// device, so we can disable depth/stencil when scaling is enabled.
			graphics.PreparingDeviceSettings += PreparingDeviceSettings;
			
			// Running slowly is okay, I guess.
			IsFixedTimeStep = false;
			
			// The Guide calls in Update, setUpSaveInfo and DoSaveGame depend on gamer services
			// being pumped by this component.
			Components.Add(
			  new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
		}
		
		/// <summary>
		/// Raised while the device is being set up, so the value of enableDrawScaling at that
		/// moment decides whether the back buffer gets its own depth buffer.
		/// </summary>
		private void PreparingDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
		{
			// We only need a depth stencil when we're not scaling the backbuffer, to
			// render to a render target. If we are scaling, we just render to the
			// scaled-up backbuffer.
			e.GraphicsDeviceInformation.PresentationParameters.EnableAutoDepthStencil = !enableDrawScaling;
		}
		
		/// <summary>
		/// Initialiser method: Set up all the initialisable stuff, then call the built in
		/// Initialise method.
		/// </summary>
		protected override void Initialize ()
		{
			currentPlatform = System.Environment.OSVersion.Platform;
			
			// Sound is set up before base.Initialize and BeginRun, since BeginRun starts the Intro
			// cue.
			Sound.Initialize();
			
			Window.Title = "Flatland";
			
			// base.Initialize calls LoadContent, so the content manager exists before BeginRun
			// builds the first screen.
			base.Initialize ();
		}
		
		protected override void BeginRun ()
		{
			// Gives cue its first value; Update and ChangeState read cue.Name without a null check
			// from here on.
			cue = Sound.Play(Sounds.Intro);
			// Builds the LogoSplash screen so currentScreen is set before the first Update.
			ChangeState(GameState.Started);
			
			base.BeginRun ();
		}
		
		/// <summary>
		/// Utility method for loading the game's content... content.
		/// </summary>
		protected override void LoadContent ()
		{
			// The content manager is built from the game's service provider on every call, and
			// screens load through the shared static property.
			base.LoadContent ();
			
			// Create new and shiny ContentManager
			contentManager = new ContentManager(Services);
			
			// Let the current Screen know that it is loading a device.
			if (currentScreen != null)
			{
				// On the first call currentScreen is still null because BeginRun, which builds the
				// first screen, runs after Initialize; on later calls the existing screen is told
				// a device is available.
				currentScreen.OnCreateDevice();
			}
			
			// Set up draw scaling if it's enabled at all.
			if (enableDrawScaling)
			{
				// Both buffers copy the back buffer's multisample settings so they can be bound
				// together as target and depth buffer in BeginDrawScaling.
				PresentationParameters pp = graphics.GraphicsDevice.PresentationParameters;
				
				// Create the render target and depth buffer
				drawBuffer = new RenderTarget2D(
				  graphics.GraphicsDevice, FixedDrawingWidth, FixedDrawingHeight, 1,
				  SurfaceFormat.Color, pp.MultiSampleType, pp.MultiSampleQuality);
				// The depth buffer has the same fixed size as the render target, which a bound
				// target and depth buffer pair needs.
				drawDepthBuffer = new DepthStencilBuffer(
				  graphics.GraphicsDevice, FixedDrawingWidth, FixedDrawingHeight,
				  pp.AutoDepthStencilFormat, pp.MultiSampleType, pp.MultiSampleQuality);
				
				// Create a new spritebatch
				spriteBatch = new SpriteBatch(GraphicsDevice);
			}
		}

		/// <summary>
		/// Utility method for unloading the game's content.
		/// </summary>
		protected override void UnloadContent ()
		{
			// Each resource is disposed and its field nulled, so BeginDrawScaling's null check
			// skips scaling until LoadContent builds them again.
			base.UnloadContent ();
			
			// Free the memory of draw scaling stuff
			if (drawDepthBuffer != null)
			{
				drawDepthBuffer.Dispose();
				drawDepthBuffer = null;
			}
			
			if (drawBuffer != null)
			{
				drawBuffer.Dispose();
				drawBuffer = null;
			}
			if (spriteBatch != null)
			{
				spriteBatch.Dispose();
				spriteBatch = null;
			}
			
			//Free up some content manager magic
			if (contentManager != null)
			{
				// After this the ContentManager property returns null until the next LoadContent.
				contentManager.Dispose();
				contentManager = null;
			}
		}
		
		// Storage for game saving and loading.
		static StorageDevice storageDevice = null;

		/// <summary>
		/// Null until the player picks a connected device in the selector; StorageCallback sets it.
		/// </summary>
		public static StorageDevice Device
		{
			get { return storageDevice; }
		}

		/// <summary>
		/// False until the first delayed load finishes; after that setUpSaveInfo treats the
		/// in-memory array as older data to merge with the file.
		/// </summary>
		private bool saveFileExists; // has the saveFile already been created?
		/// <summary>
		/// True while the credits screen is current; playLevelMusic then picks the fourth tower's
		/// track even though gameLevel is past the last level index.
		/// </summary>
		private bool creditsScreen = false;

		/// <summary>
		/// Wraps the progress array in a struct so XmlSerializer writes and reads it as one
		/// document.
		/// </summary>
		[Serializable]
		public struct SaveGameData
		{
			public int[] gameData;
		}
		
		// Utility method to load player's game save data.
		private void setUpSaveInfo() 
		{
			// The in-memory progress is kept only after a first load has happened; on the first
			// call oldData stays all zeros so nothing is merged in. saveData is then cleared so
			// the file's values land in an empty array.
			int[] oldData = new int[LEVELSPER*4+1];
			for (int i = 0; i<LEVELSPER*4+1; i++)
			{
				if (saveFileExists == true)
					oldData[i] = saveData[i];
				
				saveData[i] = 0;
			}
			// In trial mode nothing is read, leaving saveData all zeros.
			if (Guide.IsTrialMode == false )
			{
				// Overwrites saveData from the file when it exists; with no file saveData stays
				// zeroed.
				DoLoadGame(storageDevice);
				if (saveFileExists == true)
				{
					for (int i = 0; i < LEVELSPER*4+1; i++)
					{
						// For level times the smaller non-zero value wins: old 40 and file 55 give
						// 40, old 40 and file 0 give 40, old 0 and file 55 give 55.
						if ((i > 0) && (oldData[i] != 0) && (oldData[i] < saveData[i] || saveData[i] == 0))
						{
							saveData[i] = oldData[i];
						}
						else if (i == 0 && oldData[i] > saveData[i])
						{
							// Index 0 keeps the larger of the two highest-level values.
							saveData[i] = oldData[i];
						}
					}
				}
				// Reaching LEVELSPER*4, which is 100, marks the game finished, so the next Victory
				// request goes to the title screen rather than the credits.
				if (saveData[0] == LEVELSPER*4)
				{
					gameFinished = true;
				}
			}
		}

		/// <summary>
		/// Reads savegame.sav from the "Flatland" container on the given device into saveData; the
		/// device must not be null.
		/// </summary>
		private static void DoLoadGame(StorageDevice device)
		{
			// Open a storage container.
			StorageContainer container = device.OpenContainer("Flatland");

			// Get the path of the save game.
			string filename = Path.Combine(container.Path, "savegame.sav");
			
			// return if the savefile has not been created yet
			if (!File.Exists(filename))
			{
				// Without a file the container is released and saveData is left as the caller set
				// it.
				container.Dispose();
				return;
			}

			// Open the file.
			FileStream stream = File.Open(filename, FileMode.OpenOrCreate, FileAccess.Read);

			// Read the data from the file.
			XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
			// The copy below needs the stored array to hold at least LEVELSPER*4+1 entries.
			SaveGameData data = (SaveGameData)serializer.Deserialize(stream);

			// Close the file.
			stream.Close();

			// Dispose the container, to commit changes.
			container.Dispose();
			
			// Set the player data
			for (int i = 0; i < LEVELSPER*4+1; i++)
				saveData[i] = data.gameData[i];
		}
		
		// Utility method to save the player's game.
		// Note that all levels are saved - the loading routine will merge the old data with the new.
		public static void DoSaveGame(StorageDevice device, int level, int levelTime)
		{  
			// Trial mode saves nothing. Otherwise the in-memory record is updated first and then
			// the whole array is written, replacing any existing file.
			if (Guide.IsTrialMode == false)
			{
				// level is used as an index into saveData, so it must lie between 0 and
				// LEVELSPER*4.
				if(level > saveData[0])
				{
					saveData[0] = level;
				}
				// A levelTime of 0 records progress only; otherwise the lower time is kept: stored
				// 50 and new 45 store 45, stored 50 and new 60 keep 50, and a stored 0 takes any
				// new time.
				if (levelTime != 0)
				{
					if (saveData[level] > levelTime || saveData[level] == 0)
					{
						saveData[level] = levelTime;
					}
				}
				
				// Create the data to save
				SaveGameData data = new SaveGameData();
				// A separate array is filled so the serializer writes a snapshot of saveData.
				data.gameData = new int[LEVELSPER*4+1];
				for (int i = 0; i < LEVELSPER*4+1; i++)
					data.gameData[i] = saveData[i];
					
				// Open a storage container.
				StorageContainer container = device.OpenContainer("Flatland");
	
				// Get the path of the save game.
				string filename = Path.Combine(container.Path, "savegame.sav");
	
				// Open the file, creating it if necessary.
				FileStream stream = File.Open(filename, FileMode.Create);
	
				// Convert the object to XML data and put it in the stream.
				XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
				// FileMode.Create above truncates any earlier save, so the file holds exactly this
				// array.
				serializer.Serialize(stream, data);
	
				// Close the file.
				stream.Close();
	
				// Dispose the container, to commit changes.
				container.Dispose();
			}
		}
		
		public static int getLevelTime(int level)
		{
			// Returns the stored best time for the level, 0 when none is recorded.
			return saveData[level];
		}

		// Utility method for updating the game.
		protected override void Update (GameTime gameTime)
		{
			TimeSpan elapsedTime = gameTime.ElapsedGameTime;
			TimeSpan totalTime = gameTime.TotalGameTime;
			currentTime = gameTime.TotalGameTime;
			// None means stay on the current screen; any other value is applied by ChangeState at
			// the end of this method.
			GameState nextState = GameState.None;
			
			keyState = Keyboard.GetState();

			// Pad states are refreshed before the screen updates so both it and the trigger check
			// below see this frame's input.
			XInputHelper.Update(this, keyState);

			nextState = currentScreen.Update (totalTime, elapsedTime);
			
			
			// The selector opens only outside trial mode, with the Guide hidden and no request in
			// flight; a missing or unplugged device makes it open again.
			if (Guide.IsTrialMode == false && Guide.IsVisible == false && storagePending == false)
			{
				if (storageDevice == null || !storageDevice.IsConnected)
				{
					try
					{
						// The pending flag is set before the call so following frames don't open a
						// second selector; StorageCallback clears it.
						storagePending = true;
						Guide.BeginShowStorageDeviceSelector(StorageCallback, null);
						// Resets the wait so the merge below counts again from zero once the
						// selector closes.
						dataPauseCounter = 0;
						dataLoaded = false;
					}
					catch
					{
						// If showing the selector throws, the flags are reset so a later frame
						// tries again.
						storagePending = false;
						storageDevice = null;
					}
				}
				
			}
			
			if (dataLoaded == false  && Guide.IsVisible == false)
			{
				// At about 60 frames per second each frame adds near 0.0167 s, so the merge runs
				// roughly 61 hidden-Guide frames after counting starts.
				dataPauseCounter = dataPauseCounter+elapsedTime.TotalSeconds;
				if (dataPauseCounter > 1)
				{
					
					// Fix the player data
					setUpSaveInfo();
					dataLoaded = true;
					// From now on later loads merge with the in-memory progress instead of
					// replacing it.
					saveFileExists = true;
					
					//reset the title screen
					if (resetTitleScreen == true)
					{
						// Replaces the screen's own request this frame so a fresh title screen
						// reflects the loaded progress; skipped while a level is being played.
						nextState = GameState.StartScreen;
					}
				}
			}
			
			if (XInputHelper.GamePads[PlayerIndex.One].LeftTriggerPressed ||
			    XInputHelper.GamePads[PlayerIndex.Two].LeftTriggerPressed ||
				XInputHelper.GamePads[PlayerIndex.Three].LeftTriggerPressed ||
				XInputHelper.GamePads[PlayerIndex.Four].LeftTriggerPressed)
			{
				// The Intro cue is left alone, so the toggle does nothing on screens that play it.
				if (cue.Name != "Intro") // don't turn off music on the tv noise screen
				{	
					playMusic = !playMusic;
					if (playMusic == true)
					{
						// Restarts the track for the current tower, chosen from gameLevel.
						playLevelMusic();
					}
					else
					{
						Sound.Stop(cue);
					}
				}
			}

			// Runs every frame, after any Play or Stop calls above.
			Sound.Update();

			// See if the game needs to change state, as the player may have navigated
			// the menu or something.
			if (nextState != GameState.None)
				ChangeState(nextState);

			// Game components, including the gamer services component, update after any state
			// change.
			base.Update (gameTime);
		}

		protected override bool BeginDraw ()
		{
			// When the base refuses the frame, Draw and EndDraw are skipped, so the render target
			// is bound only when EndDraw will unbind it.
			if (!base.BeginDraw())
			{
				return false;
			}
			
			BeginDrawScaling();

			return true;
		}
		
		/// <summary>
		/// The clears and drawing go to whatever BeginDraw bound: the render target when scaling is
		/// active, the back buffer otherwise. Components draw first and the current screen draws on
		/// top.
		/// </summary>
		protected override void Draw (GameTime gameTime)
		{
			// Clear the buffer
			graphics.GraphicsDevice.Clear(
		  ClearOptions.DepthBuffer,
		  Color.Black, 1.0f, 0);
		    graphics.GraphicsDevice.Clear(Color.Black);
			
			// Let the base Game render something, just in case it wants to.
			base.Draw (gameTime);
			
			// Let the current Screen render.
			currentScreen.Render();
		}
	
		protected override void EndDraw ()
		{
			// Scaling must finish before base.EndDraw presents the back buffer, or the scaled
			// image would not be shown.
			EndDrawScaling();
			base.EndDraw();
		}
		
		void StorageCallback(IAsyncResult result)
		{
			// Runs when the selector closes; a cancelled selector gives null, which makes Update
			// open the selector again once the Guide is hidden.
			storageDevice = Guide.EndShowStorageDeviceSelector(result);

			// A device that is already unplugged is dropped so Update asks for another.
			if (storageDevice != null && !storageDevice.IsConnected)
			{
				storageDevice = null;
			}
			// Cleared last so Update doesn't see a finished request before storageDevice is set.
			storagePending = false;
		}

		/// <summary>
		/// True between opening the storage selector and its callback; it stops Update from opening
		/// another.
		/// </summary>
		private bool storagePending = false;
		
		/// <summary>
		/// Changes the state of the game by changing its current Screen.
		/// </summary>
		/// <param name="NextState">
		/// A <see cref="GameState"/>
		/// </param>
		internal void ChangeState (GameState NextState)
		{
			// On intro, we need to start the game
			if (NextState == GameState.Started)
			{
				// Each branch replaces currentScreen and, for most states, updates gameState,
				// gameLevel and the music. This Started branch builds the logo screen without
				// shutting down any earlier screen.
				currentScreen = new LogoSplash(this);
				gameState = GameState.LogoSplash;
			}
			// Back to the title screen
			else if (NextState == GameState.StartScreen)
			{
				// Lets the next completed save load rebuild the title screen.
				resetTitleScreen = true;
				// First handle the current screen before replacing it
				if (currentScreen != null)
				{
					currentScreen.Shutdown();
				}
				currentScreen = new TitleScreen(this);
				// Update the game state and game level to match the screen
				gameState = GameState.StartScreen;
				// The title screen's screenNumber becomes the current gameLevel.
				gameLevel = currentScreen.screenNumber;
				creditsScreen = false;
				
				// Update the music to reflect the new screen
				
				if (cue.Name != "Intro")
				{
					Sound.Stop(cue);
					cue = Sound.Play(Sounds.Intro);
				}
			}
			else if (NextState == GameState.PlayGame || NextState == GameState.Load || NextState == GameState.LoadSelected || NextState == GameState.ResetLevel)
			{
				// A save load finishing during play will not force the title screen.
				resetTitleScreen = false;
				
				// we want to skip the cutscene if we are loading or resetting a level
				if (NextState == GameState.LoadSelected || NextState == GameState.ResetLevel)
				{
					playCutScene = false;
				}
				else 
				{
					playCutScene = true;
				}
				
				// first adjust the game level if we are playing from a save-point
				if (NextState == GameState.Load)
				{
					// Load resumes from the highest recorded value: saveData[0] = 3 reaches case 3
					// and builds Level4.
					gameLevel = saveData[0];
				}
				else if (NextState == GameState.ResetLevel)
				{
					// ResetLevel steps back one before the switch: gameLevel 5 becomes 4 and case
					// 4 builds Level5.
					gameLevel--;
				}
				// next, handle the current screen before replacing it
				if (currentScreen != null)
				{
					// The old screen is shut down before the new one replaces it.
					currentScreen.Shutdown();
				}
				// make any music changes if we are on the first level of any of the towers
				if ((NextState == GameState.PlayGame && gameLevel % LEVELSPER == 0) || NextState == GameState.Load  || NextState == GameState.LoadSelected)
				{
					playLevelMusic();
				}
				
				// Each case n from 0 to 99 builds Level(n+1), marks the state PlayGame and takes
				// the new screen's screenNumber as gameLevel.
				switch (gameLevel)
				{
					case 0:
						currentScreen = new Level1(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 1:
						currentScreen = new Level2(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 2:
						currentScreen = new Level3(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 3:
						currentScreen = new Level4(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 4:
						currentScreen = new Level5(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 5:
						currentScreen = new Level6(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 6:
						currentScreen = new Level7(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 7:
						currentScreen = new Level8(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 8:
						currentScreen = new Level9(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 9:
						currentScreen = new Level10(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 10:
						currentScreen = new Level11(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 11:
						currentScreen = new Level12(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 12:
						currentScreen = new Level13(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 13:
						currentScreen = new Level14(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 14:
						currentScreen = new Level15(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 15:
						currentScreen = new Level16(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 16:
						currentScreen = new Level17(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 17:
						currentScreen = new Level18(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 18:
						currentScreen = new Level19(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 19:
						currentScreen = new Level20(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 20:
						currentScreen = new Level21(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 21:
						currentScreen = new Level22(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 22:
						currentScreen = new Level23(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 23:
						currentScreen = new Level24(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 24:
						currentScreen = new Level25(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					// Index 25 begins the second tower, which playLevelMusic gives the level2
					// track.
					case 25:
						currentScreen = new Level26(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 26:
						currentScreen = new Level27(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 27:
						currentScreen = new Level28(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 28:
						currentScreen = new Level29(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 29:
						currentScreen = new Level30(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					case 30:
						currentScreen = new Level31(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 31:
						currentScreen = new Level32(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 32:
						currentScreen = new Level33(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 33:
						currentScreen = new Level34(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 34:
						currentScreen = new Level35(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 35:
						currentScreen = new Level36(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 36:
						currentScreen = new Level37(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 37:
						currentScreen = new Level38(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 38:
						currentScreen = new Level39(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 39:
						currentScreen = new Level40(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 40:
						currentScreen = new Level41(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 41:
						currentScreen = new Level42(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 42:
						currentScreen = new Level43(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 43:
						currentScreen = new Level44(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 44:
						currentScreen = new Level45(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					case 45:
						currentScreen = new Level46(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 46:
						currentScreen = new Level47(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 47:
						currentScreen = new Level48(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 48:
						currentScreen = new Level49(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 49:
						currentScreen = new Level50(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					// Index 50 begins the third tower.
					case 50:
						currentScreen = new Level51(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 51:
						currentScreen = new Level52(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 52:
						currentScreen = new Level53(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 53:
						currentScreen = new Level54(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 54:
						currentScreen = new Level55(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 55:
						currentScreen = new Level56(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 56:
						currentScreen = new Level57(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 57:
						currentScreen = new Level58(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 58:
						currentScreen = new Level59(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 59:
						currentScreen = new Level60(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					case 60:
						currentScreen = new Level61(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 61:
						currentScreen = new Level62(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 62:
						currentScreen = new Level63(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 63:
						currentScreen = new Level64(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 64:
						currentScreen = new Level65(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 65:
						currentScreen = new Level66(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 66:
						currentScreen = new Level67(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 67:
						currentScreen = new Level68(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 68:
						currentScreen = new Level69(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 69:
						currentScreen = new Level70(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 70:
						currentScreen = new Level71(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 71:
						currentScreen = new Level72(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 72:
						currentScreen = new Level73(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 73:
						currentScreen = new Level74(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 74:
						currentScreen = new Level75(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					// Index 75 begins the fourth and last tower.
					case 75:
						currentScreen = new Level76(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 76:
						currentScreen = new Level77(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 77:
						currentScreen = new Level78(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 78:
						currentScreen = new Level79(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 79:
						currentScreen = new Level80(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 80:
						currentScreen = new Level81(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 81:
						currentScreen = new Level82(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 82:
						currentScreen = new Level83(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 83:
						currentScreen = new Level84(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 84:
						currentScreen = new Level85(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					case 85:
						currentScreen = new Level86(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 86:
						currentScreen = new Level87(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 87:
						currentScreen = new Level88(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 88:
						currentScreen = new Level89(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 89:
						currentScreen = new Level90(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 90:
						currentScreen = new Level91(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 91:
						currentScreen = new Level92(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 92:
						currentScreen = new Level93(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 93:
						currentScreen = new Level94(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 94:
						currentScreen = new Level95(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					case 95:
						currentScreen = new Level96(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 96:
						currentScreen = new Level97(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 97:
						currentScreen = new Level98(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 98:
						currentScreen = new Level99(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					case 99:
						currentScreen = new Level100(this);
						gameState = GameState.PlayGame;
						gameLevel = currentScreen.screenNumber;
					break;
					
					
					// Index 100, one past the last level, shows the credits the first time and the
					// title screen after that.
					case 100:
						
						if (!gameFinished)
						{
							currentScreen = new CreditsScreen(this);
							gameState = GameState.PlayGame;
							// Setting gameFinished here sends the next arrival at index 100 to the
							// title; creditsScreen makes playLevelMusic pick the level4 track.
							gameFinished = true;
							creditsScreen = true;
						}
						else
						{
							// Back to the title with gameLevel reset to 0 and the Intro cue
							// restarted.
							currentScreen = new TitleScreen(this);
							gameState = GameState.StartScreen;
							gameLevel = 0;
							creditsScreen = false;
							Sound.Stop(cue);
							cue = Sound.Play(Sounds.Intro);
						}
					break;
					
					// Any other value, such as a negative one or one above 100, falls back to the
					// title screen.
					default:
						currentScreen = new TitleScreen(this);
						gameState = GameState.StartScreen;
						gameLevel = 0;
						creditsScreen = false;
						Sound.Stop(cue);
						cue = Sound.Play(Sounds.Intro);
					break;
				}
			}
			// Load the level select screen and start up the sounds.
			else if (NextState == GameState.LevelSelect)
			{
				// Intro is restarted below only if another cue is playing.
				currentScreen = new LevelSelectScreen(this);
	
				//Update the game music
				if (cue.Name != "Intro")
				{
					Sound.Stop(cue);
					cue = Sound.Play(Sounds.Intro);
				}
			}
			else if (NextState == GameState.Victory)
			{
				// Victory follows the same rule as index 100: credits the first time, the title
				// screen after that.
				if (!gameFinished)
				{
					gameFinished = true;
					creditsScreen = true;
					currentScreen = new CreditsScreen(this);
				}
				else
				{

					currentScreen = new TitleScreen(this);
					gameState = GameState.StartScreen;
					gameLevel = currentScreen.screenNumber;
					creditsScreen = false;
					Sound.Stop(cue);
					cue = Sound.Play(Sounds.Intro);
				}
			}
			// Oh dear, the player wants to quit. Close the window and terminate the game.
			else
			{
				// QuitGame ends the run loop through Exit; other states reaching here are ignored.
				if (NextState == GameState.QuitGame)
				{
					// Quit the game
					Exit();
				}
			}
		}
		
		
		
		/// <summary>
		/// Picks a track by tower: 0–24 level1, 25–49 level2, 50–74 level3, 75–99 level4, and
		/// level4 also while credits are up. For example gameLevel 30 plays level2. Values of 100
		/// or more outside the credits leave the current cue playing.
		/// </summary>
		private void playLevelMusic()
		{
			if (gameLevel < LEVELSPER)
			{
				Sound.Stop(cue);
				cue = Sound.Play(Sounds.level1);
			}
			else if (gameLevel < LEVELSPER*2)
			{
				Sound.Stop(cue);
				cue = Sound.Play(Sounds.level2);
			}
			else if (gameLevel < LEVELSPER*3)
			{
				Sound.Stop(cue);
				cue = Sound.Play(Sounds.level3);
			}
			else if (gameLevel < LEVELSPER*4 || creditsScreen == true)
			{
				Sound.Stop(cue);
				cue = Sound.Play(Sounds.level4);
			}
		}
	
		#region Scaling stuff
		
		private void BeginDrawScaling()
		{
			// Skipped when scaling is off or the buffers were disposed in UnloadContent.
			if (enableDrawScaling && drawBuffer != null)
			{
				graphics.GraphicsDevice.SetRenderTarget(0, drawBuffer);
				// The fixed-size depth buffer replaces the back buffer's, whose size may differ.
				graphics.GraphicsDevice.DepthStencilBuffer = drawDepthBuffer;
			}
		}
		
		private void EndDrawScaling()
		{
			// Do the drawing scaling, if it's enabled.
			if (enableDrawScaling && drawBuffer != null)
			{
				// Release the depth buffer and render target
				graphics.GraphicsDevice.DepthStencilBuffer = null;
				// Unbinding the target lets its texture be read and makes the back buffer the
				// destination again.
				graphics.GraphicsDevice.SetRenderTarget(0, null);

				// Calculate the backbuffer destination rectangle
				PresentationParameters pp = graphics.GraphicsDevice.PresentationParameters;
				float dstAspect = (float)pp.BackBufferWidth / pp.BackBufferHeight;
				float srcAspect = (float)FixedDrawingWidth / FixedDrawingHeight;
				Rectangle backBufferDstRect;
				// A narrower or equal back buffer is filled across its width with bars above and
				// below: 1024x768 gives height (int)(1024 / 1.7778 + 0.5) = 576 and vCenter (768 -
				// 576) / 2 = 96.
				if (dstAspect <= srcAspect)
				{
					int height = (int)(pp.BackBufferWidth / srcAspect + 0.5f);
					int vCenter = (pp.BackBufferHeight - height) / 2;
					backBufferDstRect = new Rectangle(0, vCenter, pp.BackBufferWidth, height);
				}
				else
				{
					// A wider back buffer is filled down its height with bars left and right:
					// 2560x1080 gives width (int)(1080 * 1.7778 + 0.5) = 1920 and hCenter (2560 -
					// 1920) / 2 = 320.
					int width = (int)(pp.BackBufferHeight * srcAspect + 0.5f);
					int hCenter = (pp.BackBufferWidth - width) / 2;
					backBufferDstRect = new Rectangle(hCenter, 0, width, pp.BackBufferHeight);
				}
				
				// Draw the scaled drawbuffer and we're done!
				graphics.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 1.0f, 0);
				// SpriteBlendMode.None copies the image opaquely, and SaveStateMode.None does not
				// restore device state after End.
				spriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.None);
				// The texture is stretched into the centred rectangle with a white tint, which
				// leaves its colours unchanged.
				spriteBatch.Draw(drawBuffer.GetTexture(), backBufferDstRect, Color.White);
				spriteBatch.End();
			}
		}
		
		#endregion
	}
}
