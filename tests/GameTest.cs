using System;
using System.Globalization;
using Assets.Scripts.Controllers.MainManagers;
using Assets.Scripts.Controllers.MainManagers.GameReferences;
using UnityEngine;
using Xunit;

// The tests share static state (GameManager.Instance, ModelsData, PlayerPrefs, Localization).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a first start in English and resets what a test sets.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly CultureInfo _culture = CultureInfo.CurrentUICulture;

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        ModelsManager.LoadModelsData(new ReferencesManager());
    }

    public void Dispose()
    {
        PlayerPrefs.DeleteAll();
        Localization.language = "English";
        CultureInfo.CurrentUICulture = this._culture;
    }
}
