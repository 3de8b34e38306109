/*
 * Tests single scene components built by hand, mostly without a boot. It covers character movement
 * picking a direction sector and flipping its parent, the random idle picker, the animation group
 * optimizer, the costume change effect, the daily reward ticket's states, the sound mapping asset
 * and the currency data strings. AddComponent runs Awake at once, and Frames sends Start and
 * Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameTests
{
    public class SceneComponentTests : GameTest
    {
        [Fact]
        public void CharacterMovementPicksTheSectorAndFlipsTheParentOnlyWhileWalking()
        {
            // The agent sits on the parent, while the animator and the movement sit on a child
            // mesh. The flip is read from the parent's scale.
            GameObject character = Make("Character");
            PolyNavAgent agent = character.AddComponent<PolyNavAgent>();
            GameObject mesh = Make("Mesh", character);
            Animator animator = mesh.AddComponent<Animator>();
            mesh.AddComponent<CharacterMovement>();
            animator.Play("Walking");

            // degrees, then the animator's x and y and the parent's x scale that they give
            float[][] cases =
            {
                new float[] { 0, -1, 0, 1 }, new float[] { 19.5f, -1, 0, 1 }, new float[] { 20.5f, 0, 1, 1 },
                new float[] { 159.5f, 0, 1, 1 }, new float[] { 160.5f, 1, 0, -1 }, new float[] { 199.5f, 1, 0, -1 },
                new float[] { 200.5f, 0, -1, -1 }, new float[] { 339.5f, 0, -1, -1 }, new float[] { 340.5f, -1, 0, 1 }
            };
            // Each row turns its angle into a unit vector and runs a frame. For 160.5° the vector
            // is about (-0.943, 0.334), and the expected animator values are (1, 0) with the
            // parent's x scale at -1. Rows on each side of 20°, 160°, 200° and 340° place the
            // sector edges between those half-degree pairs.
            foreach (float[] c in cases)
            {
                double radians = c[0] * Math.PI / 180;
                agent.movingDirection = new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians));
                Frames(1);
                Assert.Equal(new[] { c[1], c[2], c[3] }, new[] { animator.GetFloat("x"), animator.GetFloat("y"), character.transform.localScale.x });
            }

            // Outside Walking, a leftward move (180°) would otherwise give (1, 0) and a flipped
            // parent. Instead it leaves the last row's values (-1, 0, 1).
            animator.Play("Begging");
            agent.movingDirection = new Vector2(-1, 0);
            Frames(1);
            Assert.Equal(new[] { -1f, 0f, 1f }, new[] { animator.GetFloat("x"), animator.GetFloat("y"), character.transform.localScale.x });

            // An outfit movement added now starts on the next frame. Facing the same leftward
            // direction, its animator gets x 1, yet the parent's scale stays 1.
            GameObject outfit = Make("Outfit", character);
            Animator outfitAnimator = outfit.AddComponent<Animator>();
            outfit.AddComponent<CharacterMovement>().isOutfit = true;
            outfitAnimator.Play("Walking");
            Frames(1);
            Assert.Equal(1f, outfitAnimator.GetFloat("x"));
            Assert.Equal(1f, character.transform.localScale.x);
        }

        [Fact]
        public void PickRandomSetsThisFramesIndexAndTheTrigger()
        {
            Make("Game").AddComponent<Game>();
            // Each pass uses a new animator and calls the state-enter hook directly. The index
            // must lie in 0 to 2 and equal the game's random value for this same frame; Frames
            // then moves on to the next frame.
            for (int frame = 0; frame < 20; frame++)
            {
                Animator animator = Make("Idle").AddComponent<Animator>();
                new PickRandom { numberOfVariations = 3 }.OnStateEnter(animator, animator.GetCurrentAnimatorStateInfo(0), 0);

                int index = animator.GetInteger("next_idle_state_index");
                Assert.InRange(index, 0, 2);
                Assert.Equal(Game.game.randomForThisFrame(3), index);
                Assert.True(animator.GetBool("pick_next_state"));
                Frames(1);
            }
        }

        [Fact]
        public void AnimationGroupOptimizerRegistersAndShowsTheToggledGroup()
        {
            Make("Game").AddComponent<Game>();
            GameObject root = Make("Groups");
            AnimationGroupOptimizer optimizer = root.AddComponent<AnimationGroupOptimizer>();
            // Each group is a child of the optimizer's object and is registered with a clip of its
            // own name; shadow is also listed as always visible.
            Dictionary<string, GameObject> groups = new[] { "idle", "walk", "shadow" }.ToDictionary(n => n, n => Make(n, root));
            foreach (KeyValuePair<string, GameObject> group in groups)
                optimizer.animations.Add(new AnimationGroupToggleData { animationGroup = group.Value.transform, animationClip = new AnimationClip { name = group.Key } });
            optimizer.alwaysVisible.Add(groups["shadow"].transform);
            // After the first frame the optimizer is in the game's list.
            Frames(1);
            Assert.Contains(optimizer, Game.game.animationGroupOptimizers);

            // Toggling walk leaves only walk and the always-visible shadow active.
            optimizer.Toggle("walk");

            Assert.False(groups["idle"].activeSelf);
            Assert.True(groups["walk"].activeSelf);
            Assert.True(groups["shadow"].activeSelf);
        }

        [Fact]
        public void CostumeChangeFXIsDestroyedOnceEveryParticleSystemHasStopped()
        {
            GameObject fx = Make("FX");
            ParticleSystem particles = fx.AddComponent<ParticleSystem>();
            fx.AddComponent<CostumeChangeFX>();
            ParticleSystem childParticles = Make("Sparks", fx).AddComponent<ParticleSystem>();
            particles.Play();
            childParticles.Play();

            // With only the parent's system stopped, two frames pass and the object lives on. Once
            // the child's system stops, one frame ends it, and the == operator then reports it as
            // null.
            particles.Stop();
            Frames(2);
            Assert.False(fx == null);

            childParticles.Stop();
            Frames(1);
            Assert.True(fx == null);
        }

        [Fact]
        public void DailyRewardTicketShowsEachStateAndRewardKind()
        {
            string[] names = { "BG_White", "BG_White_Top", "TODAY", "BG_Orange", "BG_Pink", "BG_Green", "DAY", "Mska", "COINS", "HARDS", "ITEM", "PRICE", "Gray_Overlay", "Checkmark", "CASH", "STATE" };
            GameObject tile = Make("Ticket");
            // Every name becomes a child of the ticket; the Text on PRICE is where the price
            // shows.
            Dictionary<string, GameObject> children = names.ToDictionary(n => n, n => Make(n, tile));
            Text price = children["PRICE"].AddComponent<Text>();
            // The ticket is added after its children, and AddComponent runs its Awake at once.
            DailyRewardTicket ticket = tile.AddComponent<DailyRewardTicket>();
            // These are the children that Reset alone leaves active.
            const string reset = "BG_Pink DAY Mska HARDS PRICE";

            // check resets the ticket, applies one setter, and compares the active children,
            // sorted so order does not matter, and then the price text. Each state is therefore
            // checked from the reset state, not on top of the previous one.
            Action<Action<DailyRewardTicket>, string, string> check = (set, shown, priceText) =>
            {
                ticket.Reset();
                set(ticket);
                Assert.Equal(shown.Split(' ').OrderBy(n => n), names.Where(n => children[n].activeSelf).OrderBy(n => n));
                Assert.Equal(priceText, price.text);
            };
            check(t => { }, reset, "0");
            check(t => t.SetToDayReward(), "BG_White BG_White_Top TODAY BG_Orange Mska HARDS PRICE", "0");
            check(t => t.SetNextDayReward(), "BG_White BG_Orange DAY Mska HARDS PRICE", "0");
            check(t => t.SetCollectedReward(), "BG_Green DAY HARDS PRICE Gray_Overlay Checkmark", "0");
            // SetHardsReward changes only the price: the shown set stays the reset one, which
            // already has HARDS.
            check(t => t.SetHardsReward(5), reset, "5");
            check(t => t.SetCoinsReward(6), "BG_Pink DAY Mska COINS PRICE", "6");
            check(t => t.SetItemReward(7), "BG_Pink DAY Mska ITEM PRICE", "7");
            check(t => t.SetCashReward(8), "BG_Pink DAY Mska CASH PRICE", "8");
            check(t => t.SetCollectibleReward(9), "BG_Pink DAY Mska PRICE STATE", "9");
        }

        [Fact]
        public void CustomSoundMappingLoadsTheAssetOnce()
        {
            // Map is read twice; Assert.Same shows the second read gives the instance the first
            // one loaded.
            CustomSoundMapping map = CustomSoundMapping.Map;

            Assert.NotNull(map);
            Assert.Equal("food-fall-on-the-floor", map.FoodSplat[0]);
            Assert.Same(map, CustomSoundMapping.Map);
        }

        [Fact]
        public void CurrencyAndTransactionDataDescribeThemselves()
        {
            // Both print the bracketed class name, then the amount, name and type.
            Assert.Equal("[VirtualCurrencyData] Amount: 5 Name: coins Type: soft", new VirtualCurrencyData(5, "coins", "soft").ToString());
            Assert.Equal("[TransactionItemData] Amount: 2 Name: hat Type: outfit", new TransactionItemData(2, "hat", "outfit").ToString());
        }
    }
}
