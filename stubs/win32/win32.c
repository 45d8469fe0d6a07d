/* Stand-in for the Windows API on Linux: the KERNEL32, WINMM, ole32, OLEAUT32, MSVCP140 and C
 * runtime entries that the module calls, the module's statically linked ATL module object,
 * and GDI+'s bitmap-from-stream constructors, each doing its work with POSIX calls (and libgdiplus
 * for the decoding). Mono reaches it through the dllmap in src/Module1.dll.config. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fnmatch.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef int BOOL;
typedef uint32_t DWORD;
typedef int32_t HRESULT;
typedef void *HANDLE;

#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define INFINITE 0xFFFFFFFFu
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define STG_E_INVALIDFUNCTION ((HRESULT)0x80030001)

/* Errors: the Win32 codes of the failures below. */
static __thread DWORD last_error;

static BOOL fail(DWORD error)
{
	last_error = error;
	return 0;
}

DWORD GetLastError(void)
{
	return last_error;
}

static char *to_utf8(const WCHAR *text)
{
	size_t length = 0;
	while (text[length])
		length++;
	char *out = malloc(length * 3 + 1), *p = out;
	for (size_t i = 0; i < length; i++) {
		uint32_t c = text[i];
		if (c >= 0xD800 && c < 0xDC00 && text[i + 1] >= 0xDC00 && text[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (text[++i] - 0xDC00);
		if (c < 0x80) {
			*p++ = (char)c;
		} else if (c < 0x800) {
			*p++ = (char)(0xC0 | c >> 6);
			*p++ = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			*p++ = (char)(0xE0 | c >> 12);
			*p++ = (char)(0x80 | (c >> 6 & 0x3F));
			*p++ = (char)(0x80 | (c & 0x3F));
		} else {
			*p++ = (char)(0xF0 | c >> 18);
			*p++ = (char)(0x80 | (c >> 12 & 0x3F));
			*p++ = (char)(0x80 | (c >> 6 & 0x3F));
			*p++ = (char)(0x80 | (c & 0x3F));
		}
	}
	*p = 0;
	return out;
}

/* UTF-8 to UTF-16 into size units at most, the terminating zero included. */
static void to_utf16(const char *text, WCHAR *out, size_t size)
{
	const unsigned char *p = (const unsigned char *)text;
	size_t n = 0;
	while (*p && n + 1 < size) {
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c &= more ? 0x3F >> more : 0x7F;
		while (more-- && (*p & 0xC0) == 0x80)
			c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000 && n + 2 < size) {
			out[n++] = (WCHAR)(0xD800 + ((c - 0x10000) >> 10));
			out[n++] = (WCHAR)(0xDC00 + ((c - 0x10000) & 0x3FF));
		} else if (c < 0x10000) {
			out[n++] = (WCHAR)c;
		}
	}
	out[n] = 0;
}

/* Pointers: XOR with a per-process cookie that is never zero. */
static uintptr_t pointer_cookie;

__attribute__((constructor)) static void init_pointer_cookie(void)
{
	struct timespec now;
	clock_gettime(CLOCK_REALTIME, &now);
	pointer_cookie = (((uintptr_t)getpid() << 32) ^ (uintptr_t)now.tv_nsec ^ (uintptr_t)&now) | 1;
}

void *EncodePointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ pointer_cookie);
}

void *DecodePointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ pointer_cookie);
}

/* Time */
void Sleep(DWORD milliseconds)
{
	struct timespec left = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
	while (nanosleep(&left, &left) != 0 && errno == EINTR)
		;
}

DWORD timeGetTime(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (DWORD)((uint64_t)now.tv_sec * 1000 + (uint64_t)now.tv_nsec / 1000000);
}

/* Critical sections: a recursive mutex behind the pointer in the section's first 8 bytes. */
BOOL InitializeCriticalSectionEx(void *section, DWORD spin_count, DWORD flags)
{
	pthread_mutex_t *mutex = malloc(sizeof *mutex);
	if (!mutex)
		return fail(8);
	pthread_mutexattr_t attributes;
	pthread_mutexattr_init(&attributes);
	pthread_mutexattr_settype(&attributes, PTHREAD_MUTEX_RECURSIVE);
	pthread_mutex_init(mutex, &attributes);
	pthread_mutexattr_destroy(&attributes);
	*(pthread_mutex_t **)section = mutex;
	return 1;
}

void DeleteCriticalSection(void *section)
{
	pthread_mutex_t *mutex = *(pthread_mutex_t **)section;
	pthread_mutex_destroy(mutex);
	free(mutex);
	*(pthread_mutex_t **)section = NULL;
}

void EnterCriticalSection(void *section)
{
	pthread_mutex_lock(*(pthread_mutex_t **)section);
}

void LeaveCriticalSection(void *section)
{
	pthread_mutex_unlock(*(pthread_mutex_t **)section);
}

/* Libraries */
void *LoadLibraryW(const WCHAR *name)
{
	char *path = to_utf8(name);
	void *module = dlopen(path, RTLD_NOW);
	free(path);
	if (!module)
		fail(126);
	return module;
}

void *GetProcAddress(void *module, const char *name)
{
	void *procedure = dlsym(module, name);
	if (!procedure)
		fail(127);
	return procedure;
}

BOOL FreeLibrary(void *module)
{
	return dlclose(module) == 0 ? 1 : fail(87);
}

/* With no structured exceptions here, an exception is an unhandled one: the process ends with its
 * code, as Windows ends it. */
void RaiseException(DWORD code, DWORD flags, DWORD argument_count, const uintptr_t *arguments)
{
	fprintf(stderr, "Unhandled exception 0x%08X\n", code);
	fflush(stderr);
	_exit((int)code);
}

/* BSTR: its byte length in the 4 bytes before the data, two zero bytes after. */
WCHAR *SysAllocStringByteLen(const char *text, uint32_t length)
{
	uint32_t *block = malloc(sizeof(uint32_t) + length + 2);
	if (!block)
		return NULL;
	block[0] = length;
	char *data = (char *)(block + 1);
	if (text)
		memcpy(data, text, length);
	data[length] = data[length + 1] = 0;
	return (WCHAR *)data;
}

uint32_t SysStringByteLen(WCHAR *bstr)
{
	return bstr ? ((uint32_t *)bstr)[-1] : 0;
}

#define VT_BSTR 8

typedef struct {
	uint16_t vt, reserved[3];
	WCHAR *bstrVal;
	void *record;
} VARIANT;

HRESULT VariantCopy(VARIANT *destination, const VARIANT *source)
{
	if (destination == source)
		return 0;
	if (destination->vt == VT_BSTR && destination->bstrVal)
		free((uint32_t *)destination->bstrVal - 1);
	*destination = *source;
	if (source->vt == VT_BSTR && source->bstrVal) {
		destination->bstrVal = SysAllocStringByteLen((const char *)source->bstrVal, SysStringByteLen(source->bstrVal));
		if (!destination->bstrVal) {
			destination->vt = 0;
			return E_OUTOFMEMORY;
		}
	}
	return 0;
}

/* MSVCP140: an exception_ptr is two pointers; ios_base keeps its format flags at 24. */
void __ExceptionPtrCopy(void *destination, const void *source)
{
	memcpy(destination, source, 2 * sizeof(void *));
}

void __ExceptionPtrDestroy(void *pointer)
{
	memset(pointer, 0, 2 * sizeof(void *));
}

int SetIosFlags(void *ios_base, int flags, int mask)
{
	int *format_flags = (int *)((char *)ios_base + 24);
	int old = *format_flags;
	*format_flags = (old & ~mask) | (flags & mask);
	return old;
}

void _cexit(void)
{
	fflush(NULL);
}

/* ATL's module object: its size at 0, its object-map critical section at 32. */
void *ConstructAtlComModule(void *module)
{
	memset(module, 0, 72);
	*(uint32_t *)module = 72;
	InitializeCriticalSectionEx((char *)module + 32, 0, 0);
	return module;
}

void TermAtlComModule(void *module)
{
	if (*(uint32_t *)module == 0)
		return;
	DeleteCriticalSection((char *)module + 32);
	*(uint32_t *)module = 0;
}

/* Global memory: fixed blocks, so a handle is the block; its size sits in the 16 bytes before. */
void *GlobalAlloc(unsigned flags, size_t bytes)
{
	size_t *block = malloc(16 + bytes);
	if (!block) {
		fail(8);
		return NULL;
	}
	block[0] = bytes;
	return (char *)block + 16;
}

void *GlobalFree(void *memory)
{
	free((char *)memory - 16);
	return NULL;
}

/* A COM IStream over a global block: what a reader needs. */
typedef struct {
	const void *const *vtable;
	uint32_t references;
	char *data;
	size_t size, position;
	BOOL free_on_release;
} stream;

static const unsigned char iid_unknown[16] = { 0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };
static const unsigned char iid_stream[16] = { 0x0C, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };
static const unsigned char iid_sequential_stream[16] = { 0x30, 0x3A, 0x73, 0x0C, 0x1C, 0x2A, 0xCE, 0x11, 0xAD, 0xE5, 0x00, 0xAA, 0x00, 0x44, 0x77, 0x3D };

static uint32_t stream_add_ref(stream *self)
{
	return __atomic_add_fetch(&self->references, 1, __ATOMIC_SEQ_CST);
}

static uint32_t stream_release(stream *self)
{
	uint32_t references = __atomic_sub_fetch(&self->references, 1, __ATOMIC_SEQ_CST);
	if (references == 0) {
		if (self->free_on_release)
			GlobalFree(self->data);
		free(self);
	}
	return references;
}

static HRESULT stream_query_interface(stream *self, const unsigned char *iid, void **object)
{
	if (memcmp(iid, iid_unknown, 16) && memcmp(iid, iid_stream, 16) && memcmp(iid, iid_sequential_stream, 16)) {
		*object = NULL;
		return E_NOINTERFACE;
	}
	stream_add_ref(self);
	*object = self;
	return 0;
}

static HRESULT stream_read(stream *self, void *buffer, uint32_t count, uint32_t *read)
{
	size_t left = self->size - self->position;
	size_t n = count < left ? count : left;
	memcpy(buffer, self->data + self->position, n);
	self->position += n;
	if (read)
		*read = (uint32_t)n;
	return 0;
}

static HRESULT stream_seek(stream *self, int64_t move, DWORD origin, uint64_t *new_position)
{
	int64_t base = origin == 0 ? 0 : origin == 1 ? (int64_t)self->position : (int64_t)self->size;
	if (origin > 2 || base + move < 0)
		return STG_E_INVALIDFUNCTION;
	self->position = (size_t)(base + move);
	if (new_position)
		*new_position = self->position;
	return 0;
}

/* STATSTG: the type (2, a stream) at 8, the size at 16. */
static HRESULT stream_stat(stream *self, void *statstg, DWORD flags)
{
	memset(statstg, 0, 80);
	*(DWORD *)((char *)statstg + 8) = 2;
	*(uint64_t *)((char *)statstg + 16) = self->size;
	return 0;
}

static HRESULT stream_not_implemented(void)
{
	return E_NOTIMPL;
}

/* IUnknown, then Read, Write, Seek, SetSize, CopyTo, Commit, Revert, LockRegion, UnlockRegion,
 * Stat, Clone. */
static const void *const stream_vtable[14] = {
	stream_query_interface, stream_add_ref, stream_release,
	stream_read, stream_not_implemented, stream_seek, stream_not_implemented,
	stream_not_implemented, stream_not_implemented, stream_not_implemented,
	stream_not_implemented, stream_not_implemented, stream_stat, stream_not_implemented,
};

HRESULT CreateStreamOnHGlobal(void *memory, BOOL delete_on_release, stream **result)
{
	stream *self = calloc(1, sizeof *self);
	if (!self)
		return E_OUTOFMEMORY;
	self->vtable = stream_vtable;
	self->references = 1;
	self->data = memory;
	self->size = *(size_t *)((char *)memory - 16);
	self->free_on_release = delete_on_release;
	*result = self;
	return 0;
}

/* GDI+ from a stream: libgdiplus has no COM streams, so the stream's bytes are read through its
 * own methods and handed to libgdiplus as a file held in memory, which it decodes. */
typedef HRESULT (*stream_read_method)(void *, void *, uint32_t, uint32_t *);
typedef HRESULT (*stream_seek_method)(void *, int64_t, DWORD, uint64_t *);
typedef HRESULT (*stream_stat_method)(void *, void *, DWORD);
typedef int (*bitmap_from_file)(const WCHAR *, void **);

static int bitmap_from_stream(void *source, void **bitmap)
{
	static bitmap_from_file create;
	const void *const *vtable = *(const void *const *const *)source;
	unsigned char statstg[80];
	if (!create)
		create = (bitmap_from_file)dlsym(dlopen("libgdiplus.so.0", RTLD_LAZY), "GdipCreateBitmapFromFile");
	if (((stream_stat_method)vtable[12])(source, statstg, 1) < 0 || ((stream_seek_method)vtable[5])(source, 0, 0, NULL) < 0)
		return 7;
	uint64_t size = *(uint64_t *)(statstg + 16);
	char *bytes = malloc(size ? size : 1);
	uint32_t read = 0;
	if (!bytes)
		return 3;
	((stream_read_method)vtable[3])(source, bytes, (uint32_t)size, &read);
	int file = memfd_create("gdiplus-stream", 0);
	if (file < 0 || write(file, bytes, read) != (ssize_t)read) {
		free(bytes);
		if (file >= 0)
			close(file);
		return 7;
	}
	free(bytes);
	char path[64];
	WCHAR wide_path[64];
	snprintf(path, sizeof path, "/proc/self/fd/%d", file);
	to_utf16(path, wide_path, 64);
	int status = create(wide_path, bitmap);
	close(file);
	return status;
}

int GdipCreateBitmapFromStream(void *source, void **bitmap)
{
	return bitmap_from_stream(source, bitmap);
}

/* No colour management here: the same bitmap. */
int GdipCreateBitmapFromStreamICM(void *source, void **bitmap)
{
	return bitmap_from_stream(source, bitmap);
}

/* Directory search: WIN32_FIND_DATAW is 592 bytes, the attributes at 0, the size (high, low) at 28
 * and 32, the UTF-16 name at 44. */
typedef struct {
	DIR *directory;
	char *folder;
	char *pattern;
} search;

static BOOL next_match(search *self, unsigned char *data)
{
	struct dirent *entry;
	while ((entry = readdir(self->directory))) {
		if (fnmatch(self->pattern, entry->d_name, FNM_CASEFOLD) != 0)
			continue;
		char *path = malloc(strlen(self->folder) + strlen(entry->d_name) + 2);
		struct stat status;
		sprintf(path, "%s/%s", self->folder, entry->d_name);
		int found = stat(path, &status) == 0;
		free(path);
		if (!found)
			continue;
		memset(data, 0, 592);
		*(DWORD *)data = S_ISDIR(status.st_mode) ? 0x10 : 0x80;
		*(DWORD *)(data + 28) = (DWORD)((uint64_t)status.st_size >> 32);
		*(DWORD *)(data + 32) = (DWORD)status.st_size;
		to_utf16(entry->d_name, (WCHAR *)(data + 44), 260);
		return 1;
	}
	return fail(18);
}

BOOL FindClose(HANDLE handle)
{
	search *self = handle;
	if (self->directory)
		closedir(self->directory);
	free(self->folder);
	free(self->pattern);
	free(self);
	return 1;
}

HANDLE FindFirstFileW(const WCHAR *pattern, void *data)
{
	char *path = to_utf8(pattern);
	for (char *p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	char *slash = strrchr(path, '/');
	const char *name = slash ? slash + 1 : path;
	search *self = calloc(1, sizeof *self);
	/* Windows' "*.*" matches names with no dot too. */
	self->pattern = strdup(strcmp(name, "*.*") == 0 ? "*" : name);
	if (slash)
		*slash = 0;
	self->folder = strdup(!slash ? "." : slash == path ? "/" : path);
	free(path);
	self->directory = opendir(self->folder);
	if (!self->directory || !next_match(self, data)) {
		DWORD error = self->directory ? 2 : 3;
		FindClose(self);
		fail(error);
		return INVALID_HANDLE_VALUE;
	}
	return self;
}

BOOL FindNextFileW(HANDLE handle, void *data)
{
	return next_match(handle, data);
}

/* Processes: a process handle and its main thread's handle, each naming the child. */
typedef struct {
	pid_t pid;
	BOOL reaped, suspended;
	int status;
} process;

typedef struct {
	HANDLE process, thread;
	DWORD process_id, thread_id;
} PROCESS_INFORMATION;

/* The Windows rules: blanks split outside quotes; 2n backslashes and a quote give n backslashes and
 * toggle quoting, 2n+1 give n and a literal quote; "" inside quotes is a quote. */
static char **split_command_line(const char *line)
{
	size_t count = 0;
	char **arguments = calloc(strlen(line) / 2 + 2, sizeof *arguments);
	const char *p = line;
	for (;;) {
		while (*p == ' ' || *p == '\t')
			p++;
		if (!*p)
			break;
		char *argument = malloc(strlen(p) + 1), *out = argument;
		BOOL quoted = 0;
		while (*p && (quoted || (*p != ' ' && *p != '\t'))) {
			if (*p == '\\') {
				size_t backslashes = 0;
				while (p[backslashes] == '\\')
					backslashes++;
				size_t kept = p[backslashes] == '"' ? backslashes / 2 : backslashes;
				memset(out, '\\', kept);
				out += kept;
				p += backslashes;
				if (*p == '"' && backslashes % 2) {
					*out++ = '"';
					p++;
				}
			} else if (*p == '"') {
				if (quoted && p[1] == '"') {
					*out++ = '"';
					p++;
				} else {
					quoted = !quoted;
				}
				p++;
			} else {
				*out++ = *p++;
			}
		}
		*out = 0;
		arguments[count++] = argument;
	}
	return arguments;
}

static char *find_program(const char *name)
{
	if (strchr(name, '/'))
		return access(name, X_OK) == 0 ? strdup(name) : NULL;
	const char *folders = getenv("PATH");
	for (const char *folder = folders ? folders : "/usr/bin:/bin"; *folder;) {
		size_t length = strcspn(folder, ":");
		char *path = malloc(length + strlen(name) + 2);
		struct stat status;
		sprintf(path, "%.*s/%s", (int)length, folder, name);
		if (access(path, X_OK) == 0 && stat(path, &status) == 0 && !S_ISDIR(status.st_mode))
			return path;
		free(path);
		folder += length + (folder[length] == ':');
	}
	return NULL;
}

BOOL CreateProcessW(const WCHAR *application, WCHAR *command_line, void *process_attributes, void *thread_attributes,
	BOOL inherit_handles, DWORD flags, void *environment, const WCHAR *current_directory, void *startup_info,
	PROCESS_INFORMATION *information)
{
	char *line = to_utf8(command_line);
	char **arguments = split_command_line(line);
	char *name = application ? to_utf8(application) : NULL;
	char *program = name ? find_program(name) : arguments[0] ? find_program(arguments[0]) : NULL;
	char *folder = current_directory ? to_utf8(current_directory) : NULL;
	BOOL found = program != NULL, suspended = (flags & 4) != 0;
	pid_t pid = found ? fork() : -1;
	if (pid == 0) {
		/* CREATE_SUSPENDED: stopped before the program runs, until ResumeThread. */
		if (suspended)
			raise(SIGSTOP);
		if (folder && chdir(folder) != 0)
			_exit(127);
		execv(program, arguments);
		_exit(127);
	}
	for (char **argument = arguments; *argument; argument++)
		free(*argument);
	free(arguments);
	free(line);
	free(name);
	free(program);
	free(folder);
	if (pid < 0)
		return fail(found ? 8 : 2);
	if (suspended) {
		int status;
		while (waitpid(pid, &status, WUNTRACED) < 0 && errno == EINTR)
			;
	}
	process *child = calloc(1, sizeof *child), *thread = calloc(1, sizeof *thread);
	child->pid = thread->pid = pid;
	thread->suspended = suspended;
	information->process = child;
	information->thread = thread;
	information->process_id = information->thread_id = (DWORD)pid;
	return 1;
}

DWORD ResumeThread(HANDLE handle)
{
	process *thread = handle;
	if (!thread->suspended)
		return 0;
	thread->suspended = 0;
	kill(thread->pid, SIGCONT);
	return 1;
}

static BOOL reap(process *self, int options)
{
	int status;
	pid_t result = 0;
	while (!self->reaped && (result = waitpid(self->pid, &status, options)) < 0 && errno == EINTR)
		;
	if (!self->reaped && result == self->pid) {
		self->reaped = 1;
		self->status = status;
	}
	return self->reaped;
}

DWORD WaitForSingleObject(HANDLE handle, DWORD milliseconds)
{
	process *self = handle;
	if (milliseconds == INFINITE)
		reap(self, 0);
	for (DWORD waited = 0; !reap(self, WNOHANG) && waited < milliseconds; waited++)
		Sleep(1);
	return self->reaped ? 0 : 258;
}

/* 259 is STILL_ACTIVE; a child ended by a signal gives 128 and the signal, as a shell does. */
BOOL GetExitCodeProcess(HANDLE handle, DWORD *exit_code)
{
	process *self = handle;
	if (!reap(self, WNOHANG))
		*exit_code = 259;
	else
		*exit_code = WIFEXITED(self->status) ? (DWORD)WEXITSTATUS(self->status) : 128 + (DWORD)WTERMSIG(self->status);
	return 1;
}

BOOL CloseHandle(HANDLE handle)
{
	free(handle);
	return 1;
}
