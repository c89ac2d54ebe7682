/*
 * Stand-in for the native bridge DotNetBridgeU.dll and the analyzer engine behind it, neither of
 * which can be had here. It exports the 20 entry points that DotNetAPIU/src/ApiBridge.cs
 * declares, as Mono marshals them, keeps its objects in a handle table, holds a real concept
 * graph, and stands in for the analyzer with a plain tokenizer. Built to libDotNetBridgeU.so by
 * DotNetAPIU/DotNetAPIU.csproj.
 */
#include <ctype.h>
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { NONE = 0, BAD_POINTER = 101, BAD_HANDLE = 102, BAD_PARAMETER = 103, BUFFER_TOO_SMALL = 104,
       INTERNAL_ERROR = 200 };

enum Kind { FREE, RUNTIME, ANALYZER, GRAPH, CONCEPT, GENERATOR };

typedef struct {
    enum Kind kind;
    uint64_t graph;     /* concept: its graph; generator: its graph */
    uint64_t parent;    /* concept: its parent, 0 for the root; generator: its concept */
    char *name;         /* concept: its name */
    int initialized;    /* concept: set up for generation by RUG_Init */
} Object;

static Object *objects = NULL;
static uint64_t count = 0;

/* Handles are table positions counted from 1; a deleted position is never handed out again. */
static uint64_t add(enum Kind kind, uint64_t graph, uint64_t parent, const char *name)
{
    objects = realloc(objects, (count + 1) * sizeof(Object));
    objects[count] = (Object){ kind, graph, parent, name ? strdup(name) : NULL, 0 };
    return ++count;
}

static Object *get(uint64_t handle, enum Kind kind)
{
    if (handle == 0 || handle > count || objects[handle - 1].kind != kind)
        return NULL;
    return &objects[handle - 1];
}

static uint32_t release(uint64_t handle, enum Kind kind)
{
    Object *object = get(handle, kind);
    if (!object)
        return BAD_HANDLE;
    object->kind = FREE;
    free(object->name);
    object->name = NULL;
    return NONE;
}

/* A BSTR: UTF-16 chars, zero-ended, after 4 bytes that hold their byte length, in one malloc block. */
static uint16_t *bstr(const char *text)
{
    size_t inLeft = strlen(text), outLeft = inLeft * 2;
    char *block = malloc(4 + outLeft + 2), *in = (char *)text, *out = block + 4;
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    iconv(cd, &in, &inLeft, &out, &outLeft);
    iconv_close(cd);
    *(uint32_t *)block = (uint32_t)(out - block - 4);
    out[0] = out[1] = 0;
    return (uint16_t *)(block + 4);
}

uint32_t ApiVersion(void) { return 1; }
uint32_t ApiRevision(void) { return 0; }
uint16_t *ApiBuildDate(void) { return bstr(__DATE__); }
uint16_t *ApiDescription(void) { return bstr("DotNetBridgeU stand-in (tokenizer, no analyzer engine)"); }

uint32_t VTRun_New(const char *logFile, const char *rbfSpecDir, int silent, uint64_t *handle)
{
    if (!handle)
        return BAD_POINTER;
    *handle = add(RUNTIME, 0, 0, NULL);
    return NONE;
}

uint32_t VTRun_Delete(uint64_t hVTRun) { return release(hVTRun, RUNTIME); }

uint32_t NLP_New(uint64_t hVTRun, const char *appDir, const char *appName, int develop, int silent,
                 int compiled, uint64_t *handle)
{
    if (!get(hVTRun, RUNTIME))
        return BAD_HANDLE;
    if (!handle)
        return BAD_POINTER;
    *handle = add(ANALYZER, 0, 0, NULL);
    return NONE;
}

uint32_t NLP_Delete(uint64_t hVTRun, uint64_t hNLP)
{
    return get(hVTRun, RUNTIME) ? release(hNLP, ANALYZER) : BAD_HANDLE;
}

uint32_t NLP_MakeAnalyzer(uint64_t hNLP, const char *sequence, const char *appDir, int develop,
                          int silent, const char *outDir, int compile, int compiled, int fromKB,
                          int *result)
{
    if (!get(hNLP, ANALYZER))
        return BAD_HANDLE;
    if (!result)
        return BAD_POINTER;
    if (!sequence)
        return BAD_PARAMETER;
    FILE *file = fopen(sequence, "r");
    *result = file != NULL;
    if (file)
        fclose(file);
    return NONE;
}

static char *readFile(const char *path)
{
    FILE *file = path ? fopen(path, "rb") : NULL;
    if (!file)
        return NULL;
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    char *text = malloc((size_t)size + 1);   /* a folder gives no size, and no text */
    rewind(file);
    if (text)
        text[fread(text, 1, size, file)] = 0;
    fclose(file);
    return text;
}

/* Tokens are runs of letters or digits (UTF-8 bytes count as letters), and each other character
 * that is not white space; they are written one a line. */
static char *tokenize(const char *text, size_t *tokens)
{
    char *lines = malloc(strlen(text) * 2 + 1), *out = lines;
    const unsigned char *p = (const unsigned char *)text;
    *tokens = 0;
    while (*p) {
        if (isspace(*p)) {
            p++;
            continue;
        }
        if (isalnum(*p) || *p >= 0x80)
            while (isalnum(*p) || *p >= 0x80)
                *out++ = (char)*p++;
        else
            *out++ = (char)*p++;
        *out++ = '\n';
        ++*tokens;
    }
    *out = 0;
    return lines;
}

uint32_t NLP_Analyze(uint64_t hNLP, const char *inputBuffer, const char *inputPath,
                     const char *outputPath, const char *appDir, const char *outDir,
                     const char *datum, int logFiles, int silent, int compiled,
                     uint16_t **streamOut, uint16_t **bufferOut, uint64_t maxBufferOut)
{
    if (!get(hNLP, ANALYZER))
        return BAD_HANDLE;
    if (!streamOut || !bufferOut)
        return BAD_POINTER;
    char *text = inputBuffer ? strdup(inputBuffer) : readFile(inputPath), *lines = NULL, *path = NULL;
    char counted[32] = "";
    size_t tokens = 0;
    uint32_t code = BAD_PARAMETER;
    if (!text || !outputPath || (outputPath[0] != '/' && !outDir))
        goto done;
    lines = tokenize(text, &tokens);
    snprintf(counted, sizeof counted, "%zu tokens\n", tokens);
    code = BUFFER_TOO_SMALL;
    if (strlen(counted) > maxBufferOut)
        goto done;
    path = malloc(strlen(outputPath) + (outDir ? strlen(outDir) : 0) + 2);
    if (outputPath[0] == '/')
        strcpy(path, outputPath);
    else
        sprintf(path, "%s/%s", outDir, outputPath);
    FILE *file = fopen(path, "w");
    code = INTERNAL_ERROR;
    if (!file)
        goto done;
    int written = fputs(lines, file) >= 0;
    if (fclose(file) == 0 && written)
        code = NONE;
done:
    *streamOut = bstr(code == NONE ? lines : "");
    *bufferOut = bstr(code == NONE ? counted : "");
    free(text);
    free(lines);
    free(path);
    return code;
}

uint32_t CG_New(uint64_t hVTRun, const char *appDir, int compiled, uint64_t hNLP, uint64_t *handle)
{
    if (!get(hVTRun, RUNTIME) || !get(hNLP, ANALYZER))
        return BAD_HANDLE;
    if (!handle)
        return BAD_POINTER;
    *handle = add(GRAPH, 0, 0, NULL);
    add(CONCEPT, *handle, 0, "concept");
    return NONE;
}

uint32_t CG_Delete(uint64_t hVTRun, uint64_t hCG)
{
    if (!get(hVTRun, RUNTIME) || !get(hCG, GRAPH))
        return BAD_HANDLE;
    for (uint64_t handle = 1; handle <= count; handle++)
        if (objects[handle - 1].kind == CONCEPT && objects[handle - 1].graph == hCG)
            release(handle, CONCEPT);
    return release(hCG, GRAPH);
}

/* The concept of a graph: its root for parent 0, else the pos-th child of parent, counting from
 * 1, or the child named name when name is not null. 0 when there is none. */
static uint64_t child(uint64_t hCG, uint64_t parent, int pos, const char *name)
{
    for (uint64_t handle = 1; handle <= count; handle++) {
        Object *object = &objects[handle - 1];
        if (object->kind != CONCEPT || object->graph != hCG || object->parent != parent)
            continue;
        if (name ? strcmp(object->name, name) == 0 : --pos <= 0)
            return handle;
    }
    return 0;
}

/* Checks the graph, the parent concept of that graph, the out pointer and the name. */
static uint32_t check(uint64_t hCG, uint64_t parent, const char *name, int needsName, uint64_t *concept)
{
    Object *object = get(parent, CONCEPT);
    if (!get(hCG, GRAPH) || !object || object->graph != hCG)
        return BAD_HANDLE;
    if (!concept)
        return BAD_POINTER;
    return needsName && !name ? BAD_PARAMETER : NONE;
}

uint32_t CG_FindConceptRoot(uint64_t hCG, uint64_t *concept)
{
    if (!get(hCG, GRAPH))
        return BAD_HANDLE;
    if (!concept)
        return BAD_POINTER;
    *concept = child(hCG, 0, 1, NULL);
    return NONE;
}

uint32_t CG_FindConceptName(uint64_t hCG, uint64_t parent, const char *name, uint64_t *concept)
{
    uint32_t code = check(hCG, parent, name, 1, concept);
    if (code == NONE)
        *concept = child(hCG, parent, 0, name);
    return code;
}

uint32_t CG_FindConceptPos(uint64_t hCG, uint64_t parent, int32_t pos, uint64_t *concept)
{
    uint32_t code = check(hCG, parent, NULL, 0, concept);
    if (code == NONE)
        *concept = pos < 1 ? 0 : child(hCG, parent, pos, NULL);
    return code;
}

uint32_t CG_MakeConcept(uint64_t hCG, uint64_t parent, const char *name, uint64_t *concept)
{
    uint32_t code = check(hCG, parent, name, 1, concept);
    if (code == NONE)
        *concept = add(CONCEPT, hCG, parent, name);
    return code;
}

uint32_t RUG_Init(uint64_t hConcept, uint64_t hCG)
{
    Object *concept = get(hConcept, CONCEPT);
    if (!concept || concept->graph != hCG || !get(hCG, GRAPH))
        return BAD_HANDLE;
    concept->initialized = 1;
    return NONE;
}

uint32_t RUG_New(uint64_t hConcept, uint64_t hNLP, const char *appDir, uint64_t hCG, uint64_t *handle)
{
    Object *concept = get(hConcept, CONCEPT);
    if (!concept || concept->graph != hCG || !get(hNLP, ANALYZER) || !get(hCG, GRAPH))
        return BAD_HANDLE;
    if (!handle)
        return BAD_POINTER;
    *handle = add(GENERATOR, hCG, hConcept, NULL);
    return NONE;
}

uint32_t RUG_Delete(uint64_t hRUG) { return release(hRUG, GENERATOR); }

uint32_t RUG_Generate(uint64_t hRUG, int justDirty, int skipLocks, int *result)
{
    Object *rug = get(hRUG, GENERATOR);
    if (!rug)
        return BAD_HANDLE;
    if (!result)
        return BAD_POINTER;
    Object *concept = get(rug->parent, CONCEPT);
    *result = concept && concept->initialized;
    return NONE;
}
