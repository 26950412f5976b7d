/* Stand-in for Windows' comctl32 TaskDialogIndirect, which these machines lack.
 * It prints the dialog's title, main instruction, content and buttons, and answers the default
 * button, or the button id named by the environment variable TASKDIALOG_BUTTON. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#pragma pack(push, 4)
typedef struct { int id; const uint16_t *text; } Button;
typedef struct {
    uint32_t size; void *parent, *instance; int32_t flags, commonButtons;
    const uint16_t *windowTitle; void *mainIcon; const uint16_t *mainInstruction, *content;
    uint32_t buttonCount; const Button *buttons; int32_t defaultButton;
    uint32_t radioButtonCount; void *radioButtons; int32_t defaultRadioButton;
    const uint16_t *verificationText, *expandedInformation, *expandedControlText, *collapsedControlText;
    void *footerIcon; const uint16_t *footerText; void *callback, *callbackData; uint32_t width;
} Config;
#pragma pack(pop)

static void put(const char *label, const uint16_t *s)
{
    if (!s) return;
    printf("%s: ", label);
    for (; *s; s++) {
        unsigned c = *s;
        if (c < 0x80) putchar(c);
        else if (c < 0x800) printf("%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
        else printf("%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
    }
    putchar('\n');
}

int TaskDialogIndirect(const Config *config, int *button, int *radioButton, int *verificationChecked)
{
    const char *chosen = getenv("TASKDIALOG_BUTTON");
    put("TaskDialog", config->windowTitle);
    put("MainInstruction", config->mainInstruction);
    put("Content", config->content);
    for (uint32_t i = 0; i < config->buttonCount; i++) {
        printf("Button %d", config->buttons[i].id);
        put("", config->buttons[i].text);
    }
    if (button) *button = chosen ? atoi(chosen) : config->defaultButton ? config->defaultButton : 1;
    if (radioButton) *radioButton = config->defaultRadioButton;
    if (verificationChecked) *verificationChecked = 0;
    printf("Answer: %d\n", button ? *button : 0);
    fflush(stdout);
    return 0;
}
