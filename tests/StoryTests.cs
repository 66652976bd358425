/*
 * Plays the story triggers level by level: bus stops, arrests, parking, jail walks, gates and
 * level completion. Each test loads a level and fires trigger and click events as Host command
 * lines. It then waits in game time and checks animator flags, active objects and the static flags
 * that Play resets before every test. Waits add up, so an assertion after several Run calls checks
 * the state at the sum of those waits since the load.
 */
using UnityEngine;
using Xunit;

public class StoryTests : Play
{
    [Fact]
    public void StopSetsTheBusAndWalksTheCopOut()
    {
        Level(13);
        var bus = Get<Bus>();
        Run("enter Bus stop");
        // Stopping at level 13 snaps the bus to a fixed spot, pauses audio and freezes the bus
        // body. It also hands control from rcc to cf2.
        Assert.Equal(new Vector3(-57, 1150, 832), bus.bus.transform.position);
        Assert.True(AudioListener.pause);
        Assert.True(bus.bus.GetComponent<Rigidbody>().isKinematic);
        Assert.False(bus.bus.GetComponent<BoxCollider>().enabled);
        Assert.False(bus.rcc.enabled);
        Assert.True(bus.cf2.enabled);
        Assert.True(bus.lvl9cube.activeSelf);
        // The camera turn is expected by 2 s after the stop, and the door, collider swap and cop
        // walk by 7.5 s.
        Run("wait 2");
        Assert.True(bus.bus_camera.GetComponent<Animator>().GetBool("camerarot"));
        Run("wait 5.5");
        Assert.True(bus.bus_door.GetBool("Door"));
        Assert.True(bus.bus.GetComponent<BoxCollider>().enabled);
        Assert.False(bus.lvl3stop.GetComponent<BoxCollider>().enabled);
        Assert.True(bus.thirdperson.GetComponent<Animator>().GetBool("copwalk"));
        // The bus camera is expected to be announced exactly once and hidden again by the end of
        // the sequence.
        Assert.Equal(1, Seen("bus_camera shown"));
        Assert.False(bus.bus_camera.activeSelf);
    }

    [Fact]
    public void ArrestWalksTheCriminalAndTheLevelsOwnCop()
    {
        Level(3);
        var police = Get<PoliceMan>();
        // The arrest button shows only while the contact lasts; leaving hides it again.
        Run("hit PoliceMan Enemy");
        Assert.True(police.arrestbtn.activeSelf);
        Run("leave PoliceMan Enemy");
        Assert.False(police.arrestbtn.activeSelf);
        Run("hit PoliceMan Enemy", "click PoliceMan OnArrest", "wait 1.4");
        // The panel is still hidden at 1.4 s after the click and shown at 1.5 s, which pins its
        // delay between the two.
        Assert.False(police.panel.activeSelf);
        Run("wait 0.1");
        Assert.True(police.panel.activeSelf);
        Assert.False(police.arrestbtn.activeSelf);
        Assert.True(police.lvl3criminalcm.activeSelf);
        Assert.True(police.lvl3arrestedcriminal.GetComponent<Animator>().GetBool("criminalwalk"));
        Assert.True(police.lvl3pistolcop.GetComponent<Animator>().GetBool("copwalk"));
        // Level 3 walks lvl3pistolcop, while the general pistolcop stays idle.
        Assert.False(police.pistolcop.GetComponent<Animator>().GetBool("copwalk"));
        Level(15);
        police = Get<PoliceMan>();
        police.rcc_maincamera.activeSelf = true;
        Run("hit PoliceMan Enemy", "click PoliceMan OnArrest", "wait 1.5");
        // At level 15 the arrest switches to lvl5criminalcam and turns off rcc_maincamera, which
        // is set active beforehand so the change can be seen.
        Assert.True(police.lvl5criminalcam.activeSelf);
        Assert.False(police.rcc_maincamera.activeSelf);
    }

    [Fact]
    public void ArrestStopsTheLevel1RunnerAndIsIgnoredOnOtherLevels()
    {
        Level(11);
        var police = Get<PoliceMan>();
        Run("hit PoliceMan Enemy");
        // At level 11 the contact alone stops the criminal without any click: idle animation on,
        // CharterScript off.
        Assert.True(police.crimainal.GetComponent<Animator>().GetBool("criminal_idle"));
        Assert.False(police.crimainal.GetComponent<CharterScript>().enabled);
        Level(2);
        police = Get<PoliceMan>();
        Run("hit PoliceMan Enemy", "click PoliceMan OnArrest", "wait 2");
        // At level 2 the arrest does nothing, so neither the button nor the panel appears even
        // after 2 s.
        Assert.False(police.arrestbtn.activeSelf);
        Assert.False(police.panel.activeSelf);
    }

    [Fact]
    public void ParkingAfterTheFrontContactStopsTheTimerAndPlaysTheWalk()
    {
        Level(4);
        var bus = Get<Bus>();
        var ui = Get<PlayUI>();
        ui.timeimg.activeSelf = true;
        Run("enter Bus park");
        // Entering the park zone before the front contact of reverse_park does not set the timer
        // flag.
        Assert.False(Bus.timevalue);
        Run("enter reverse_park front", "enter Bus park");
        Assert.True(Bus.timevalue);
        Assert.False(bus.rcc.enabled);
        Run("wait 0.1");
        Assert.False(ui.timeimg.activeSelf);
        // One frame after parking the timer image is hidden and the clock text is expected to read
        // 01:59.
        Assert.Equal("01:59", ui.timing.text);
        Run("enter Bus park");
        // A second entry into the park zone clears the flag again.
        Assert.False(Bus.timevalue);
        Run("wait 3.5");
        Assert.True(bus.bus_door.GetBool("Door"));
        Assert.False(bus.bus.GetComponent<Rigidbody>().isKinematic);
        Assert.True(bus.lvl4criminal.GetComponent<Animator>().GetBool("criminalwalk"));
        Assert.True(bus.lvl4coppistol.GetComponent<Animator>().GetBool("copwalk"));
        Run("wait 2");
        // The door opens and the bus is released by 3.5 s; the criminal camera comes on 2 s later.
        Assert.True(bus.lvl4criminalcam.activeSelf);
    }

    /// <summary>
    /// Odd levels finish at buscube and even levels at celcube. The next level is one higher except
    /// at 20, which stays 20. Completion freezes play at a time scale of 0.0001 rather than 0,
    /// pauses audio and asks for one ad.
    /// </summary>
    [Theory]
    [InlineData(1, "buscube", 2)]
    [InlineData(2, "celcube", 3)]
    [InlineData(3, "buscube", 4)]
    [InlineData(4, "celcube", 5)]
    [InlineData(5, "buscube", 6)]
    [InlineData(6, "celcube", 7)]
    [InlineData(9, "buscube", 10)]
    [InlineData(19, "buscube", 20)]
    [InlineData(20, "celcube", 20)]
    public void BusCubeEndsInTheLevelsCompletion(int level, string tag, int next)
    {
        Level(level);
        var cube = Get<BusCube>();
        Run("enter BusCube " + tag, "wait 12");
        Assert.True(cube.completeimg.activeSelf);
        Assert.True(cube.levelcompletepanel.activeSelf);
        Assert.True(AudioListener.pause);
        Assert.Equal(1, Seen("ad: level complete or pause"));
        Assert.Equal(next, PlayerPrefs.GetInt("Level_Number"));
        Assert.Equal(0.0001f, Time.timeScale);
    }

    [Fact]
    public void BusCubeCompletesOnceAndCellpointStopsTheWalk()
    {
        Level(1);
        var cube = Get<BusCube>();
        Run("enter BusCube buscube", "enter BusCube buscube", "enter BusCube cellpoint", "wait 5");
        // A repeated buscube entry must not complete twice, so the level advances only from 1 to 2
        // and the ad line appears once. The cellpoint entry disables the criminal's CharterScript.
        Assert.Equal(1, Seen("ad: level complete or pause"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level_Number"));
        Assert.False(cube.criminal.GetComponent<CharterScript>().enabled);
    }

    [Fact]
    public void Level7JailWalksBothPrisonersAndCompletesOnce()
    {
        Level(7);
        var bus = Get<Bus>();
        Run("enter reverse_park front", "enter Bus jailstop", "wait 9");
        Assert.True(bus.cellgate1.GetComponent<Animator>().GetBool("prisoner_cell_gate"));
        Assert.True(bus.prisoner1.GetComponent<Animator>().GetBool("walk"));
        // Nine seconds after reaching the jail stop, having touched the front first, the cell gate
        // opens, prisoner 1 walks, and the view moves from lvl7cam1 to prisonercam1.
        Assert.True(bus.prisonercam1.activeSelf);
        Assert.False(bus.lvl7cam1.activeSelf);
        Run("enter prisoner buscube", "wait 0.1");
        // The prisoner reaching buscube should leave its static flag false one frame later.
        Assert.False(prisoner.oncollide);
        Run("wait 7");
        Assert.True(bus.prisoner2.GetComponent<Animator>().GetBool("walk"));
        Assert.True(bus.prisonercam2.activeSelf);
        Run("wait 18.5");
        // Prisoner 2 walks 7 s later, and completion comes after a further 18.5 s, moving the
        // level from 7 to 8.
        Assert.True(bus.levelcompletepanel.activeSelf);
        Assert.Equal(1, Seen("ad: level complete or pause"));
        Assert.Equal(8, PlayerPrefs.GetInt("Level_Number"));
        Assert.Equal(0.0001f, Time.timeScale);
        // Setting the flag by hand after completion must not switch lvl7cam1 back on.
        prisoner.oncollide = true;
        Run("wait 0.1");
        Assert.False(bus.lvl7cam1.activeSelf);
    }

    [Fact]
    public void Level8JailWalksOutBothCriminals()
    {
        Level(18);
        var bus = Get<Bus>();
        Run("enter reverse_park front", "enter Bus jailstop", "wait 5");
        Assert.True(bus.lvl8criminal1.GetComponent<Animator>().GetBool("walk"));
        Assert.True(bus.lvl8criminal2.GetComponent<Animator>().GetBool("walk"));
        // At level 18 both criminals walk by 5 s without the timer flag being set. Both cameras
        // come on by 15 s.
        Assert.False(Bus.timevalue);
        Run("wait 10");
        Assert.True(bus.cam1.activeSelf);
        Assert.True(bus.cam2.activeSelf);
    }

    [Fact]
    public void CriminalStepsOpenTheGatesAndComplete()
    {
        Level(1);
        var steps = Get<criminal>();
        var walk = steps.prisoner.GetComponent<Animator>();
        Run("enter criminal cube", "wait 3.5");
        // The steps chain through three entries. Cube opens both jail gates and starts the walk.
        // Cellpoint opens the cell gate. Jailpoint, after 10 s, closes it, stops the walk and
        // completes the level once.
        Assert.True(steps.jailgate1.GetBool("open"));
        Assert.True(steps.jailgate2.GetBool("open"));
        Assert.True(walk.GetBool("walk"));
        Run("enter criminal cellpoint", "wait 3");
        Assert.True(steps.cellgate1.GetBool("open"));
        Assert.True(walk.GetBool("walk"));
        Run("enter criminal jailpoint", "wait 10");
        Assert.False(steps.cellgate1.GetBool("open"));
        Assert.False(walk.GetBool("walk"));
        Assert.True(steps.levelcompletepanel.activeSelf);
        Assert.Equal(1, Seen("ad: level complete or pause"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level_Number"));
    }

    [Fact]
    public void GatesOpenInTheZoneAndCloseOnLeaving()
    {
        Level(1);
        var bus = Get<Bus>();
        Run("enter Bus gate");
        // Gates 1 and 3 use the parameter open1 and gates 2 and 4 use open2. All four must open
        // together and close together on exit.
        Assert.True(bus.gate1.GetBool("open1") && bus.gate2.GetBool("open2") && bus.gate3.GetBool("open1") && bus.gate4.GetBool("open2"));
        Run("exit Bus gate");
        Assert.False(bus.gate1.GetBool("open1") || bus.gate2.GetBool("open2") || bus.gate3.GetBool("open1") || bus.gate4.GetBool("open2"));
    }

    [Fact]
    public void ParkingStopKeepsTheLastEnd()
    {
        Level(1);
        Run("enter PArkingStop back");
        // The static flag records only the last end touched: back sets it, front clears it.
        Assert.True(PArkingStop.backcollider);
        Run("enter PArkingStop front");
        Assert.False(PArkingStop.backcollider);
    }

    [Fact]
    public void TriggerCubeHandsOverToTheController()
    {
        Level(1);
        var cube = Get<trigger_cube>();
        // The cop is made active and walking first, so the Player's entry can be seen reversing
        // both.
        cube.cop.activeSelf = true;
        cube.cop.GetComponent<Animator>().SetBool("copwalk", true);
        Run("enter trigger_cube Player");
        Assert.False(cube.cop.GetComponent<Animator>().GetBool("copwalk"));
        Assert.False(cube.cop.activeSelf);
        Assert.True(cube.controller.activeSelf);
        Assert.True(cube.controllercam.activeSelf);
    }

    [Fact]
    public void ParkingAnimHandsOverAtNewState()
    {
        Level(1);
        var intro = Get<ParkingAnim>();
        Assert.False(intro.rcc.enabled);
        // Jumping the animator straight to New State stands in for the intro ending. One frame
        // later control has passed to rcc and its camera, and the intro object and its animator
        // are off.
        intro.GetComponent<Animator>().Play("New State");
        Run("wait 0.1");
        Assert.True(intro.rcc.enabled);
        Assert.True(intro.rcccam.activeSelf);
        Assert.False(intro.gameObject.activeSelf);
        Assert.False(intro.GetComponent<Animator>().enabled);
    }
}
