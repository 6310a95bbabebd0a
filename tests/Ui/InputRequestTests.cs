/*
 * Tests the input-request view models a pending action shows. These are the enumeration request's
 * initial selection and answer, and its refusal of an empty list or an unknown initial value. They
 * also include the selection request's default answer and VariantViewModel's value.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Fdi.Ui.ViewModel.Content;
using Fdi.Ui.ViewModel.PendingAction;
using uFdiDtm.DataContracts.ActionManagement;
using Xunit;

namespace Tests.Ui
{
    public class InputRequestTests
    {
        /// <summary>
        /// Builds an enumeration request whose items have the given values and whose initial value
        /// is the text initial, typed UnsignedInteger.
        /// </summary>
        private static InputRequestT Request(string initial, params ulong[] values) => new InputRequestT
        {
            InputValue = new InputValueT
            {
                Type = new InputValueTypeT { Item = new EnumerationItemListT { EnumerationItem = Array.ConvertAll(values, v => new EnumerationItemT { Value = v }) } },
                InitialValue = new VariantT { Item = initial, ItemElementName = FdiVariantType.UnsignedInteger }
            }
        };

        [Fact]
        public void EnumerationRequestSelectsTheInitialItemAndAnswersTheChoice()
        {
            var viewModel = new EnumInputRequestViewModel(null, Request("5", 1, 5));
            Assert.Equal(5UL, viewModel.Value.Value);
            // Selects the item with value 1, which GetInputValue answers as the text "1" typed
            // UnsignedInteger.
            viewModel.Value = viewModel.EnumList is EnumerationItemT[] items ? items[0] : null;
            var answer = viewModel.GetInputValue();
            Assert.Equal("1", answer.Item);
            Assert.Equal(FdiVariantType.UnsignedInteger, answer.ItemElementName);
        }

        [Fact]
        public void EnumerationRequestNeedsItemsAndAKnownInitialValue()
        {
            // A request with no items, or whose initial value 7 belongs to no item, throws
            // InvalidOperationException at construction.
            Assert.Throws<InvalidOperationException>(() => new EnumInputRequestViewModel(null, Request("5")));
            Assert.Throws<InvalidOperationException>(() => new EnumInputRequestViewModel(null, Request("7", 1, 5)));
        }

        [Fact]
        public void SelectionRequestIsAnsweredWithASelection()
        {
            string answer = null;
            var request = new StringWriter();
            new XmlSerializer(typeof(UidLayoutInformation)).Serialize(request, new UidLayoutInformation { Item = new ActionRequestT { Item = new SelectionRequestT { Prompt = "Which?" } } });
            // Answering with no choice made replies with a SelectionResponse of option 0; the
            // callback receives the response, whose Uid holds the serialized reply.
            new PendingActionViewModel(RendererTests.NewRenderer(null), "M", null, request.ToString(), response => answer = response.Uid).Answer();
            var response = (ActionResponseT)((UidLayoutInformation)new XmlSerializer(typeof(UidLayoutInformation)).Deserialize(new StringReader(answer))).Item;
            Assert.Equal(ActionResponseType.SelectionResponse, response.ItemElementName);
            Assert.Equal(0UL, Assert.IsType<SelectionResponseT>(response.Item).SelectedOption);
        }

        [Fact]
        public void VariantGivesItsValue()
        {
            var state = RendererTests.NewRenderer(null);
            Assert.Equal(3.5, new VariantViewModel(new VariantT { Item = 3.5, ItemElementName = FdiVariantType.Double }, state).ItemValue);
            // A null variant gives a null ItemValue.
            Assert.Null(new VariantViewModel(null, state).ItemValue);
        }
    }
}
