/*
 * Overrides each recipe's minutes and cost with values from a separate A/B test variant per
 * recipe. When a template prefab is set, Awake activates at once or waits for the testing
 * manager's OnInit. Activate clones the template under this object for every recipe, names its
 * variant from variantName plus the recipe name, and runs two NumberExperiment components on the
 * clone for minutes and cost. The variant used for each recipe is kept in recipeVariant.
 */
using System.Collections.Generic;
using UnityEngine;

public class RecipeExperimentManager : RecipeManager
{
    public string variantName;
    public GameObject template;

    public Dictionary<Recipe, ABTestingVariant> recipeVariant;

    private bool _didInit;
    public bool DidInit { get { return _didInit; } }

    public override void Awake()
    {
        base.Awake();

        if (template != null)
        {
            recipeVariant = new Dictionary<Recipe, ABTestingVariant>();

            // While testing is disabled, activation is deferred to OnInit; Init removes itself
            // afterwards so it runs once.
            if (ABTestingManager.StatusDisabled)
            {
                ABTestingManager.OnInit += Init;
            }
            else
            {
                Activate();
            }
        }
        else
        {
            Debug.LogError("RECIPE EXPERIMENT: no template", gameObject);
        }
    }

    void Init()
    {
        Activate();

        ABTestingManager.OnInit -= Init;
    }

    void Activate()
    {
        // Set before the loop, so DidInit is true even if some recipes are skipped as null.
        _didInit = true;

        foreach (Recipe recipe in recipeList)
        {
            if (recipe != null)
            {
                var newChild = NGUITools.AddChild(gameObject, template); //recipe children are nested under the recipe's experiment
                var abVariant = newChild.GetComponent<ABTestingVariant>();
                abVariant.variantName = variantName + recipe.name; //unique experiment name for each recipe

                // The template needs at least two NumberExperiment components: the first, in
                // component order, drives minutes and the second drives cost.
                NumberExperiment[] numberExperiment = newChild.GetComponents<NumberExperiment>();

                NumberExperiment minutesExperiment = numberExperiment[0];
                minutesExperiment.element = "minutes";
                minutesExperiment.Activate();
                
                // Only a positive result replaces the recipe's value; zero or negative keeps the
                // value the recipe already had.
                if (minutesExperiment.Value > 0)
                {
                    recipe.minutes = minutesExperiment.Value;
                }

                NumberExperiment costExperiment = numberExperiment[1];
                costExperiment.element = "cost";
                costExperiment.Activate();

                if (costExperiment.Value > 0)
                {
                    recipe.cost = costExperiment.Value;
                }

                // Indexer assignment, so a recipe listed twice keeps the variant from its last
                // clone.
                recipeVariant[recipe] = abVariant;

                Debug.Log("RECIPE EXPERIMENT: " + recipe.name + " ; minutes = " + recipe.minutes + " ; cost = " + recipe.cost);
            }
            else
            {
                Debug.LogWarning("RECIPE EXPERIMENT: invalid recipe");
            }
        }
    }
}
