/*
 * Turns per-frame timing into one averaged frame rate per elapsed second while recording is on,
 * and keeps each of those values in a list. The constructor hooks Update onto the Unity update
 * event, so Update runs every frame but counts nothing until StartRecord and after StopRecord.
 * When the options set a nonzero interval N, every N stored seconds it logs the mean of the last N
 * values. Show logs how many values are stored and their overall mean; Reset clears them.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Service.Options;
using Planet.Tools;
using Uniject.Impl;
using UnityEngine;

public class AverageFPS : IAverageFPS
{
    private readonly IOptionsService _optionsService;
    private readonly LinkedList<float> _allFps = new LinkedList<float>();

    private float _accum;
    private int _frames;
    private int _framesAdded;
    private float _lastTime;
    private bool _needRecord;

    public AverageFPS(IUnityEventService unityEventService, IOptionsService optionsService)
    {
        _optionsService = optionsService;
        unityEventService.Update += Update;
    }

    public void Reset()
    {
        _allFps.Clear();
        _needRecord = false;
    }

    public void Show()
    {
        var fpsSum = _allFps.Sum();
        SLogger.Log(SLogger.LogComponents.Options, "Frames: " + _allFps.Count);
        SLogger.Log(SLogger.LogComponents.Options, "Average FPS: " + fpsSum / _allFps.Count);
    }

    public void StartRecord()
    {
        _needRecord = true;
        _framesAdded = 0;
        _lastTime = Time.time;
    }

    public void StopRecord()
    {
        _needRecord = false;
    }

    protected void Update()
    {
        if (_needRecord)
        {
            if (Time.deltaTime > 0)
            {
                // timeScale divided by deltaTime is the rate for this one frame: with timeScale 1
                // and deltaTime 0.02 this adds 50. Frames with a zero deltaTime are skipped so the
                // division never runs on zero.
                _accum += Time.timeScale/Time.deltaTime;
                ++_frames;
            }

            if (Time.time - _lastTime >= 1)
            {
                // The stored value is the mean of the per-frame rates summed since the last store,
                // for example 55 frames adding up to 3300 store 60.
                _allFps.AddLast(_accum/_frames);
                _lastTime = Time.time;

                _accum = 0;
                _frames = 0;

                ++_framesAdded;
            }

            var interval = _optionsService.Options.AverageFPSInterval;
            // An interval of 0 turns the periodic log off. With interval 5, the loop walks back
            // from the tail over the five newest values, and the log shows the range Count - 5 to
            // Count and their mean.
            if (interval != 0 && _framesAdded == interval)
            {
                float currentIntervalFps = 0;
                var cur = _allFps.Last;
                for (var i = 0; i < interval; i++)
                {
                    currentIntervalFps += cur.Value;
                    cur = cur.Previous;
                }

                SLogger.Log(SLogger.LogComponents.Options, string.Format("Current interval({0} - {1})",
                    _allFps.Count - _optionsService.Options.AverageFPSInterval, _allFps.Count));
                SLogger.Log(SLogger.LogComponents.Options, "Average FPS: " + currentIntervalFps/_optionsService.Options.AverageFPSInterval);

                _framesAdded = 0;
            }
        }
    }
}
